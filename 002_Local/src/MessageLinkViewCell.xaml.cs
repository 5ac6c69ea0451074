/*
 * Plain message row cell whose layout comes entirely from its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Local
{
    public partial class MessageLinkViewCell : ViewCell
    {
        public MessageLinkViewCell()
        {
            InitializeComponent();
        }
    }
}
