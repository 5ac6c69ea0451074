// Part of the headless Forms platform stand-in: what Android's renderers would otherwise do. After
// each burst of work on the UI loop it sends Appearing/Disappearing to the pages that became visible
// or hidden (top modal or main page, down through navigation, tabbed, carousel and flyout pages) and
// marks them platform-enabled; it holds the alerts, action sheets and prompts that pages show until
// the phone's user (stubs/Device or a test) answers them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
	public sealed class PendingDialog
	{
		internal Action<string, string> answer;

		public Page Page { get; internal set; }
		public string Title { get; internal set; }
		public string Message { get; internal set; }
		public IReadOnlyList<string> Buttons { get; internal set; }
		public bool TakesText { get; internal set; }

		// Answers with a button's text (and, for a prompt, the text typed).
		public void Answer (string button, string text = null)
		{
			HeadlessPlatform.dialogs.Remove (this);
			answer (button, text);
		}
	}

	public static class HeadlessPlatform
	{
		internal static readonly List<PendingDialog> dialogs = new List<PendingDialog> ();
		static readonly object subscriber = new object ();
		static List<Page> visible = new List<Page> ();
		static bool shown = true;

		public static IReadOnlyList<PendingDialog> Dialogs => dialogs;
		static string appName;

		// The app's data folder on the phone.
		public static string DataDir => System.IO.Path.Combine (global::Android.App.Phone.DataDir, appName);

		// The page the user sees: the deepest page of the visible chain.
		public static Page CurrentPage => visible.LastOrDefault ();

		internal static void Start (string appName)
		{
			HeadlessPlatform.appName = appName;
			Looper.MainLooper.Queue.AddIdleHandler (new IdleHandler ());
			MessagingCenter.Subscribe<Page, AlertArguments> (subscriber, Page.AlertSignalName, (page, a) => dialogs.Add (new PendingDialog {
				Page = page, Title = a.Title, Message = a.Message,
				Buttons = new [] { a.Accept, a.Cancel }.Where (b => b != null).ToList (),
				answer = (button, text) => a.SetResult (button != null && button == a.Accept),
			}));
			MessagingCenter.Subscribe<Page, ActionSheetArguments> (subscriber, Page.ActionSheetSignalName, (page, a) => dialogs.Add (new PendingDialog {
				Page = page, Title = a.Title,
				Buttons = new [] { a.Destruction }.Concat (a.Buttons ?? Enumerable.Empty<string> ()).Concat (new [] { a.Cancel }).Where (b => b != null).ToList (),
				answer = (button, text) => a.SetResult (button),
			}));
			MessagingCenter.Subscribe<Page, PromptArguments> (subscriber, Page.PromptSignalName, (page, a) => dialogs.Add (new PendingDialog {
				Page = page, Title = a.Title, Message = a.Message, TakesText = true,
				Buttons = new [] { a.Accept, a.Cancel }.Where (b => b != null).ToList (),
				answer = (button, text) => a.SetResult (button == a.Accept ? text ?? a.InitialValue ?? "" : null),
			}));
		}

		static IEnumerable<Page> Chain (Page page)
		{
			if (page == null)
				yield break;
			yield return page;
			if (page is MasterDetailPage flyout) {
				foreach (var p in Chain (flyout.Master))
					yield return p;
				foreach (var p in Chain (flyout.Detail))
					yield return p;
			} else if (page is IPageContainer<Page> container) {
				foreach (var p in Chain (container.CurrentPage))
					yield return p;
			}
		}

		// Brings Appearing/Disappearing and platform-enabling in line with what is on screen now, again
		// while a page's Appearing changes what is on screen (a page that pops itself, say).
		public static void Update ()
		{
			for (int pass = 0; pass < 10; pass++) {
				var app = Application.Current;
				var top = app?.NavigationProxy.ModalStack.LastOrDefault () ?? app?.MainPage;
				var now = shown ? Chain (top).ToList () : new List<Page> ();
				if (now.SequenceEqual (visible))
					return;
				foreach (var page in visible.AsEnumerable ().Reverse ().Where (p => !now.Contains (p)))
					page.SendDisappearing ();
				visible = now;
				foreach (var page in now) {
					page.IsPlatformEnabled = true;
					page.SendAppearing ();
				}
			}
		}

		// The Forms activity is covered by another activity, or back on screen.
		internal static void Show (bool show)
		{
			shown = show;
			Update ();
		}

		sealed class IdleHandler : Java.Lang.Object, MessageQueue.IIdleHandler
		{
			public bool QueueIdle ()
			{
				Update ();
				return true;
			}
		}
	}
}
