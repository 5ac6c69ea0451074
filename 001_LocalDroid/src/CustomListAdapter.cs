using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Local.Droid
{
    /// <summary>
    /// The stream's chat list: a row per message ("m" a user's, with the sender's name; "i" an
    /// info line). Messages added here before the server has them carry MessageIndex -1.
    /// </summary>
    public class CustomListAdapter : BaseAdapter
    {
        Activity Activity0;

        public List<Message> ListMessage { get; set; } = new List<Message>();

        public CustomListAdapter(Activity Activity0)
        {
            this.Activity0 = Activity0;
        }

        public override int Count => ListMessage.Count;

        public override Java.Lang.Object GetItem(int Position) => ListMessage[Position].Text;

        public override long GetItemId(int Position) => Position;

        public override View GetView(int Position, View ConvertView, ViewGroup Parent)
        {
            var View0 = ConvertView ?? Activity0.LayoutInflater.Inflate(Resource.Layout.MessageListItem, null);
            var Message0 = ListMessage[Position];
            ((TextView)View0.FindViewById(Resource.Id.itemTextView)).Text = Message0.ViewcellF == "m" ? Message0.UserName + ": " + Message0.Text : Message0.Text;
            return View0;
        }

        public void ListAdd(string UserId, string UserName, string UserPhoto, string Comment, string MessageInfoF, int MessageIndex)
        {
            ListMessage.Add(new Message { UserId = UserId, UserName = UserName, UserPhoto = UserPhoto, Text = Comment, ViewcellF = MessageInfoF, MessageId = MessageIndex.ToString() });
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Drops the messages added here that the server now sends back; true when there were any.
        /// </summary>
        public bool ListDelete()
        {
            bool OkF = ListMessage.RemoveAll(m => m.MessageId == "-1") > 0;
            if (OkF) NotifyDataSetChanged();
            return OkF;
        }

        public void ListClear()
        {
            ListMessage.Clear();
            NotifyDataSetChanged();
        }
    }
}
