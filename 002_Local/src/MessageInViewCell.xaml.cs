/*
 * Shows an incoming message row whose Block menu action adds the sender to App.BlockPage0's list
 * and then calls App.MainPage0.LocalChatListRemove.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Local
{
    public partial class MessageInViewCell : ViewCell
    {
        public MessageInViewCell()
        {
            InitializeComponent();
        }
        // Block
        public void BlockClicked(object sender, EventArgs e)
        {
            //MenuItem
            MenuItem MenuItem1 = (MenuItem)sender;
            Message Message1 = (Message)MenuItem1.CommandParameter;
            // A message with a null or empty user id is ignored, so nothing is blocked.
            if (Message1.UserId != null && Message1.UserId != "")
            {
                App.BlockPage0.ListAdd(Message1.UserId, Message1.UserName);
                App.MainPage0.LocalChatListRemove();
            }
        }
    }
}
