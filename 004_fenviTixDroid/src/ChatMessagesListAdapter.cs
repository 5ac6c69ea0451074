/*
 * Feeds the chat ListView from an in-memory list of Message rows, each holding a name, a text and
 * an optional bitmap. The owning activity clears and refills it with removeAllMessages and
 * addItem, and each of these calls NotifyDataSetChanged so the list redraws. GetView reuses
 * recycled row views and overwrites every field on each call.
 */
using View = Android.Views.View;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Graphics;
using Refractored.Controls;
using Xamarin.Forms;

namespace fenviTix.Droid
{
	public class ChatMessagesListAdapter : BaseAdapter<Message>
	{
		List<Message> UserMessages;
		private Activity _activity;

		public ChatMessagesListAdapter(Activity activity, IEnumerable<Message> items)
		{
			_activity = activity;
			// ToList makes a copy, so later changes to the passed collection do not reach the
			// adapter.
			UserMessages = items.ToList();
		}



		public override int Count
		{
			get
			{
				return UserMessages.Count;
			}
		}

		public override Message this[int position]
		{
			get
			{
				return UserMessages[position];
			}
		}

		public override Java.Lang.Object GetItem(int position)
		{
			// Returns the username string rather than the Message; use the typed indexer to get
			// the whole row.
			return UserMessages[position].username;
		}

		public override long GetItemId(int position)
		{
			// Ids are just positions, so they change whenever the list is rebuilt.
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View view = convertView; // re-use an existing view, if one is available
			if (view == null)// otherwise create a new one
			{
				view = _activity.LayoutInflater.Inflate(Resource.Layout.ChatListItem, null);
			}
			var username = view.FindViewById<TextView>(Resource.Id.tvUsername);
			var message = view.FindViewById<TextView>(Resource.Id.tvChatMessage);

			username.Text = UserMessages[position].username;
			message.Text = UserMessages[position].message;

			if (UserMessages[position].profileimage != null)
			{
				var profileImage = view.FindViewById<CircleImageView>(Resource.Id.profileImage);
				profileImage.SetImageBitmap(UserMessages[position].profileimage);
			}
			else
			{
				// The picture is cleared explicitly, because a recycled view may still show an
				// earlier row's image.
				view.FindViewById<CircleImageView>(Resource.Id.profileImage).SetImageBitmap(null);
			}
			
			return view;
		}
		/// <summary>
		/// Each add triggers its own redraw, so refilling n messages notifies n + 1 times counting
		/// the clear.
		/// </summary>
		public void addItem(Message message)
		{
			UserMessages.Add(message);
			NotifyDataSetChanged();
		}

		public void removeAllMessages()
		{
			UserMessages.Clear();
			NotifyDataSetChanged();
		}
	}

    public class Message
	{
		public string username { get; set; }
		public string message { get; set; }
		public Bitmap profileimage { get; set; }

		public Message(string username, string message, Bitmap profileimage)
		{
			this.username = username;
			this.message = message;
			this.profileimage = profileimage;
		}
	}
}
