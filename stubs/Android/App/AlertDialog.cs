// Plain stand-in of android.app.AlertDialog: a shown dialog stays on the phone stand-in
// (Phone.Dialogs) until the phone's user presses one of its buttons.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.App
{
	public class Dialog : Java.Lang.Object
	{
		public bool IsShowing { get; private set; }

		public void Show ()
		{
			IsShowing = true;
			Phone.dialogs.Add (this);
		}

		public void Dismiss ()
		{
			IsShowing = false;
			Phone.dialogs.Remove (this);
		}
	}

	public class AlertDialog : Dialog
	{
		public const int ButtonPositive = -1;
		public const int ButtonNegative = -2;
		readonly List<(string text, EventHandler<DialogClickEventArgs> handler, int which)> buttons = new List<(string, EventHandler<DialogClickEventArgs>, int)> ();

		public string Title { get; private set; }
		public string Message { get; private set; }
		public IEnumerable<string> Buttons => buttons.ConvertAll (b => b.text);

		public void SetTitle (string title) => Title = title;
		public void SetMessage (string message) => Message = message;
		public void SetButton (string text, EventHandler<DialogClickEventArgs> handler) => buttons.Add ((text, handler, ButtonPositive));
		public void SetButton2 (string text, EventHandler<DialogClickEventArgs> handler) => buttons.Add ((text, handler, ButtonNegative));

		// The user presses the button with this text: the dialog closes and its handler runs.
		public void Press (string text)
		{
			var button = buttons.Find (b => b.text == text);
			Dismiss ();
			button.handler?.Invoke (this, new DialogClickEventArgs (button.which));
		}

		public class Builder : Java.Lang.Object
		{
			public Builder (Context context) { }
			public AlertDialog Create () => new AlertDialog ();
		}
	}
}
