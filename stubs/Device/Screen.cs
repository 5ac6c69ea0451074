// Part of the phone stand-in (stubs/Device): the phone's screen as text, and the user's hand on it.
// On top: an open dialog (a Forms alert, action sheet or prompt, or a native AlertDialog); else the
// top activity: a Forms activity shows the Forms page on screen (its named elements with their text,
// list rows, toolbar items; the flyout when it is open), a native one its views by id name; then
// the notifications shown (tap one to open it), the last toast and what went to other apps.
// Targets are found by name (x:Name, view id), by "list#row", or by text.
using System.Reflection;
using System.Text;
using Android.App;
using Android.Views;
using AlertDialog = Android.App.AlertDialog;
using EditText = Android.Widget.EditText;
using TextView = Android.Widget.TextView;
using ImageView = Android.Widget.ImageView;
using VideoView = Android.Widget.VideoView;
using AdapterView = Android.Widget.AdapterView;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using FormsView = Xamarin.Forms.View;
using NativeView = Android.Views.View;

namespace Device
{
	public sealed class Item
	{
		public string Name, Kind, Text;
		public int Depth;
		public Action Tap, Pull, Enter, Scroll, Hold;
		public Action<string> Type, Swipe;

		public override string ToString () =>
			new string (' ', Depth * 2) + (Name != null ? $"[{Name}] " : "") + Kind + (string.IsNullOrEmpty (Text) ? "" : $" \"{Text}\"");
	}

	public static class Screen
	{
		// A Forms activity shows Forms pages unless it set a native content view (as Local's Stream does).
		static int otherAppsShown;

		public static bool FormsOnTop => Phone.Top is FormsAppCompatActivity && Phone.Top.ContentView == null;

		public static string Describe ()
		{
			var text = new StringBuilder ();
			var top = Phone.Top;
			if (top == null)
				return "== (no app running) ==";
			if (FormsOnTop) {
				var page = ShownPage ();
				text.AppendLine ($"== {top.GetType ().Name} · {page?.GetType ().Name} \"{page?.Title}\" ==");
			} else
				text.AppendLine ($"== {top.GetType ().Name} ==");
			if (Acr.UserDialogs.UserDialogs.Instance is Acr.UserDialogs.UserDialogs { IsLoading: true })
				text.AppendLine ("(loading…)");
			foreach (var item in Items ())
				text.AppendLine (item.ToString ());
			if (Phone.LastToast != null)
				text.AppendLine ($"(toast: {Phone.LastToast})");
			Phone.LastToast = null;
			foreach (var opened in Phone.OtherApps.Skip (otherAppsShown))
				text.AppendLine ($"(opened: {opened})");
			otherAppsShown = Phone.OtherApps.Count;
			foreach (var dialog in DialogItems ())
				text.AppendLine (dialog.ToString ());
			return text.ToString ().TrimEnd ();
		}

		// The page the user sees: the open flyout, else the deepest page on screen.
		static Page ShownPage ()
		{
			var page = HeadlessPlatform.CurrentPage;
			for (var p = page; p != null; p = p.Parent as Page)
				if (p is MasterDetailPage { IsPresented: true } flyout)
					return Deepest (flyout.Master);
			return page;
		}

		static Page Deepest (Page page) => page is IPageContainer<Page> c && c.CurrentPage != null ? Deepest (c.CurrentPage) : page;

		static IEnumerable<Item> DialogItems ()
		{
			foreach (var d in HeadlessPlatform.Dialogs)
				yield return new Item { Kind = "DIALOG", Text = string.Join (" / ", new [] { d.Title, d.Message }.Where (s => !string.IsNullOrEmpty (s))) + $"  buttons: {string.Join (", ", d.Buttons)}" };
			foreach (var d in Phone.Dialogs.OfType<AlertDialog> ())
				yield return new Item { Kind = "DIALOG", Text = $"{d.Title} / {d.Message}  buttons: {string.Join (", ", d.Buttons)}" };
		}

		public static List<Item> Items ()
		{
			var items = new List<Item> ();
			if (FormsOnTop) {
				var page = ShownPage ();
				if (page != null) {
					var names = new Dictionary<object, string> (ReferenceEqualityComparer.Instance);
					foreach (var t in page.ToolbarItems)
						items.Add (new Item { Kind = "ToolbarItem", Text = t.Text, Tap = ((IMenuItemController) t).Activate });
					Walk (page, 0, items, names);
				}
			} else if (Phone.Top?.ContentView is NativeView root)
				Walk (root, 0, items);
			foreach (var n in Phone.Notifications.Values.ToList ())
				items.Add (new Item { Kind = "NOTIFICATION", Text = n.Text, Tap = () => Phone.Open (n) });
			return items;
		}

		static void AddNames (object owner, Dictionary<object, string> names)
		{
			if (owner.GetType ().Assembly == typeof (Element).Assembly)
				return;
			for (var t = owner.GetType (); t != null && t.Assembly != typeof (Element).Assembly; t = t.BaseType)
				foreach (var f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (typeof (Element).IsAssignableFrom (f.FieldType) && f.GetValue (owner) is Element e && !names.ContainsKey (e) && !f.Name.Contains ('<'))
						names [e] = f.Name;
		}

		static void Walk (Element e, int depth, List<Item> items, Dictionary<object, string> names)
		{
			if (e is VisualElement { IsVisible: false } || Collapsed (e))
				return;
			AddNames (e, names);
			if (!names.TryGetValue (e, out var name))
				name = e.AutomationId;
			var item = new Item { Name = name, Depth = depth, Kind = e.GetType ().Name };
			var tap = TapOf (e);
			switch (e) {
			case Label l: item.Text = l.Text ?? l.FormattedText?.ToString (); break;
			case Button b: item.Text = b.Text; tap = b.SendClicked; break;
			case ImageButton b: item.Text = Source (b.Source); tap = b.SendClicked; break;
			case Entry en: item.Text = string.IsNullOrEmpty (en.Text) ? $"({en.Placeholder})" : en.Text; item.Type = s => en.Text = s; item.Enter = en.SendCompleted; break;
			case Editor ed: item.Text = string.IsNullOrEmpty (ed.Text) ? $"({ed.Placeholder})" : ed.Text; item.Type = s => ed.Text = s; item.Enter = ed.SendCompleted; break;
			case SearchBar sb: item.Text = sb.Text ?? $"({sb.Placeholder})"; item.Type = s => sb.Text = s; item.Enter = sb.OnSearchButtonPressed; break;
			case Switch sw: item.Text = sw.IsToggled ? "on" : "off"; tap = () => sw.IsToggled = !sw.IsToggled; break;
			case CheckBox cb: item.Text = cb.IsChecked ? "checked" : "unchecked"; tap = () => cb.IsChecked = !cb.IsChecked; break;
			case Picker p: item.Text = $"{p.SelectedItem} of {string.Join ("|", p.Items)}"; item.Type = s => p.SelectedIndex = p.Items.IndexOf (s); break;
			case Image i: item.Text = Source (i.Source); break;
			case WebView w: item.Text = w.Source is HtmlWebViewSource h ? Plain (h.Html) : (w.Source as UrlWebViewSource)?.Url; break;
			case ListView lv: ListRows (lv, name ?? "list", depth, items, names); return;
			}
			item.Tap = tap;
			if (e is VisualElement { IsEnabled: false })
				item.Kind += " (disabled)";
			bool shown = item.Name != null || item.Text != null || item.Tap != null;
			if (shown)
				items.Add (item);
			foreach (var child in ((IElementController) e).LogicalChildren)
				if (!(child is Page))
					Walk (child, shown ? depth + 1 : depth, items, names);
			if (e is ContentPage cp && cp.Content != null && !((IElementController) e).LogicalChildren.Contains (cp.Content))
				Walk (cp.Content, depth, items, names);
		}

		// A view in grid rows (or columns) of height (width) 0 is not seen, unless a negative margin
		// lifts it out of them.
		static bool Collapsed (Element e) => e is FormsView v && v.Parent is Grid g && (
			v.Margin.VerticalThickness >= 0 && Enumerable.Range (Grid.GetRow (v), Grid.GetRowSpan (v)).All (i => i < g.RowDefinitions.Count && g.RowDefinitions [i].Height is { IsAbsolute: true, Value: 0 })
			|| v.Margin.HorizontalThickness >= 0 && Enumerable.Range (Grid.GetColumn (v), Grid.GetColumnSpan (v)).All (i => i < g.ColumnDefinitions.Count && g.ColumnDefinitions [i].Width is { IsAbsolute: true, Value: 0 }));

		static void ListRows (ListView lv, string name, int depth, List<Item> items, Dictionary<object, string> names)
		{
			var rows = ((ITemplatedItemsView<Cell>) lv).TemplatedItems;
			items.Add (new Item { Name = name, Depth = depth, Kind = "ListView", Text = $"{rows.Count} rows", Pull = lv.IsPullToRefreshEnabled ? () => { lv.IsRefreshing = true; lv.SendRefreshing (); } : null,
				Scroll = () => { for (int i = 0; i < rows.Count; i++) lv.SendCellAppearing (rows [i]); } });
			for (int i = 0; i < rows.Count; i++) {
				var cell = rows [i];
				int index = i;
				AddNames (cell, names);
				var row = new Item { Name = $"{name}#{i}", Depth = depth + 1, Kind = cell.GetType ().Name, Tap = () => lv.NotifyRowTapped (index, cell) };
				var inner = new List<Item> ();
				if (cell is TextCell tc)
					row.Text = string.Join (" · ", new [] { tc.Text, tc.Detail }.Where (s => !string.IsNullOrEmpty (s)));
				else if (cell is ViewCell vc && vc.View != null) {
					Walk (vc.View, depth + 2, inner, names);
					row.Text = string.Join (" · ", inner.Where (x => !string.IsNullOrEmpty (x.Text) && x.Type == null).Select (x => x.Text).Take (6));
				}
				items.Add (row);
				foreach (var action in cell.ContextActions)
					items.Add (new Item { Name = $"{name}#{i}:{action.Text}", Depth = depth + 2, Kind = "MenuItem", Tap = ((IMenuItemController) action).Activate });
				items.AddRange (inner.Where (x => x.Name != null || x.Tap != null || x.Type != null));
			}
		}

		static Action TapOf (Element e)
		{
			for (var v = e as FormsView; v != null; v = v.Parent as FormsView) {
				var g = v.GestureRecognizers.OfType<TapGestureRecognizer> ().FirstOrDefault ();
				if (g != null) {
					var target = v;
					return () => g.SendTapped (target);
				}
				if (v != e)
					break;
			}
			return null;
		}

		static string Source (ImageSource s) => s switch {
			FileImageSource f => f.File,
			UriImageSource u => u.Uri?.ToString (),
			null => null,
			_ => s.GetType ().Name,
		};

		static string Plain (string html)
		{
			var text = System.Text.RegularExpressions.Regex.Replace (System.Net.WebUtility.HtmlDecode (System.Text.RegularExpressions.Regex.Replace (html ?? "", "<[^>]+>", " ")), @"\s+", " ").Trim ();
			return text.Length > 160 ? text.Substring (0, 160) + "…" : text;
		}

		static void Walk (NativeView v, int depth, List<Item> items)
		{
			if (v.Visibility != ViewStates.Visible)
				return;
			var asm = Phone.Top.GetType ().Assembly;
			var name = v.Id > 0 ? ResourceFiles.Name (asm, "Id", v.Id) ?? "#" + v.Id : null;
			var item = new Item { Name = name, Depth = depth, Kind = v.GetType ().Name, Tap = () => Touch (v), Hold = () => Touch (v, hold: true), Swipe = way => Touch (v, swipe: way) };
			switch (v) {
			case EditText t: item.Text = string.IsNullOrEmpty (t.Text) ? $"({t.Hint})" : t.Text; item.Type = s => t.Text = s; break;
			case TextView t: item.Text = t.Text; break;
			case ImageView i: item.Text = i.ImageBitmap != null ? "(picture)" : i.ImageResource != 0 ? ResourceFiles.Name (asm, "Drawable", i.ImageResource) : null; break;
			case VideoView vv: item.Text = $"{vv.VideoUri} {(vv.IsPlaying ? "playing" : "stopped")}"; break;
			case SurfaceView sv: item.Text = Playing (sv.Player); break;
			case TextureView tv: item.Text = Playing (tv.Player); break;
			case Android.Support.V4.Widget.SwipeRefreshLayout s: item.Pull = s.PerformRefresh; break;
			}
			if (name != null || item.Text != null)
				items.Add (item);
			else
				depth--;
			if (v is ViewGroup g)
				for (int i = 0; i < g.ChildCount; i++)
					Walk (g.GetChildAt (i), depth + 1, items);
		}

		// A finger on the view: the touch reaches the innermost view there (down through first
		// children), then its parents until one takes it; on a list view's row it is an item click.
		// Held 2.5 s it is a long press; drawn across the screen's middle (up, down, left or right,
		// never quite straight) it is a swipe. Those two start at the view itself.
		static void Touch (NativeView v, bool hold = false, string swipe = null)
		{
			while (!hold && swipe == null && v is ViewGroup g && !(g is AdapterView) && g.GetChildAt (0) is NativeView { Visibility: ViewStates.Visible } child)
				v = child;
			var (x, y) = swipe == null ? (0, 0) : (540, 960);
			var (dx, dy) = swipe switch { null => (0, 0), "up" => (10, -600), "down" => (10, 600), "left" => (-600, 10), "right" => (600, 10), _ => throw new ArgumentException ("swipe up, down, left or right") };
			long down = Environment.TickCount64;
			MotionEvent Event (MotionEventActions action, float part = 1) => MotionEvent.Obtain (down, Environment.TickCount64, action, x + dx * part, y + dy * part, MetaKeyStates.None);
			for (; v != null; v = v.Parent)
				if (v.Parent is AdapterView list) {
					int row = Enumerable.Range (0, list.ChildCount).First (i => list.GetChildAt (i) == v);
					if (hold)
						list.PerformItemLongClick (v, row, row);
					else
						list.PerformItemClick (v, row, row);
					return;
				} else if (v.DispatchTouchEvent (Event (MotionEventActions.Down, 0))) {
					var taker = v;
					if (hold)
						new Android.OS.Handler ().PostDelayed (() => taker.DispatchTouchEvent (Event (taker.PerformLongClick () ? MotionEventActions.Cancel : MotionEventActions.Up)), 2500);
					else {
						if (swipe != null)
							v.DispatchTouchEvent (Event (MotionEventActions.Move, 0.5f));
						v.DispatchTouchEvent (Event (MotionEventActions.Up));
					}
					return;
				}
		}

		// What a player shows on its view: the stream, the player's state, and whether it plays.
		static string Playing (Com.Google.Android.Exoplayer2.SimpleExoPlayer p) => p == null ? null :
			$"{(p.MediaSource as Com.Google.Android.Exoplayer2.Source.Hls.HlsMediaSource)?.Uri ?? (p.MediaSource as Com.Google.Android.Exoplayer2.Source.ExtractorMediaSource)?.Uri} "
			+ $"{new [] { "", "idle", "buffering", "ready", "ended" } [p.PlaybackState]} {(p.PlayWhenReady ? "playing" : "paused")}";

		static Item Find (string target, bool tap = false)
		{
			var items = Items ();
			int slash = target.IndexOf ('/'), row = slash > 0 ? items.FindIndex (i => i.Name == target.Substring (0, slash)) : -1;
			if (row >= 0) {         // "list#row/target": a target in that row
				items = items.Skip (row + 1).TakeWhile (i => i.Depth > items [row].Depth).ToList ();
				target = target.Substring (slash + 1);
			}
			var item = items.FirstOrDefault (i => i.Name == target)
				?? items.FirstOrDefault (i => i.Text == target && (i.Tap != null || i.Type != null))
				?? items.FirstOrDefault (i => i.Text != null && i.Text.Contains (target, StringComparison.OrdinalIgnoreCase) && (i.Tap != null || i.Type != null));
			int at = items.IndexOf (item ?? items.FirstOrDefault (i => i.Text == target));
			return (tap && item?.Tap == null ? Around (items, at) ?? item : item) ?? throw new ArgumentException ($"nothing called \"{target}\" on screen");
		}

		// A view that takes no touch itself: the touch goes to the nearest view around it that does.
		static Item Around (List<Item> items, int at)
		{
			int depth = at >= 0 ? items [at].Depth : 0;
			for (int i = at - 1; i >= 0 && depth > 0; i--)
				if (items [i].Depth < depth) {
					if (items [i].Tap != null)
						return items [i];
					depth = items [i].Depth;
				}
			return null;
		}

		// Taps a dialog's button when a dialog is open, else the target on screen.
		public static void Tap (string target)
		{
			var forms = HeadlessPlatform.Dialogs.LastOrDefault ();
			var native = Phone.Dialogs.OfType<AlertDialog> ().LastOrDefault ();
			var buttons = forms?.Buttons ?? native?.Buttons;
			if (buttons != null && !buttons.Contains (target))
				throw new ArgumentException ($"a dialog is open: tap one of its buttons ({string.Join (", ", buttons)})");
			if (forms != null) {
				forms.Answer (target);
				return;
			}
			if (native != null) {
				native.Press (target);
				return;
			}
			(Find (target, tap: true).Tap ?? throw new ArgumentException ($"\"{target}\" can't be tapped")) ();
		}

		public static void Type (string target, string text)
		{
			var prompt = HeadlessPlatform.Dialogs.LastOrDefault (d => d.TakesText);
			if (prompt != null) {
				prompt.Answer (target, text);
				return;
			}
			(Find (target).Type ?? throw new ArgumentException ($"can't type into \"{target}\"")) (text);
		}

		public static void Enter (string target) => (Find (target).Enter ?? throw new ArgumentException ($"\"{target}\" takes no enter")) ();
		public static void Pull (string target) => (Find (target).Pull ?? throw new ArgumentException ($"\"{target}\" can't be pulled")) ();
		// A flick to the end of a list: its rows come into view one after the other.
		public static void Scroll (string target) => (Find (target).Scroll ?? throw new ArgumentException ($"\"{target}\" can't be scrolled")) ();
		public static void Hold (string target) => (Find (target).Hold ?? throw new ArgumentException ($"\"{target}\" can't be held")) ();

		public static void Swipe (string target, string way) => (Find (target).Swipe ?? throw new ArgumentException ($"\"{target}\" can't be swiped")) (way);

		// Opens or closes the flyout menu of the page on screen.
		public static void Menu ()
		{
			if (!FormsOnTop) {
				// A native screen's menu is its button whose id names a menu.
				(Items ().FirstOrDefault (i => i.Name?.StartsWith ("menu", StringComparison.OrdinalIgnoreCase) == true)?.Tap ?? throw new ArgumentException ("no menu on this page")) ();
				return;
			}
			for (Element p = HeadlessPlatform.CurrentPage; p != null; p = p.Parent)
				if (p is MasterDetailPage flyout) {
					flyout.IsPresented = !flyout.IsPresented;
					return;
				}
			throw new ArgumentException ("no menu on this page");
		}

		public static void Back () => Phone.Back ();
	}
}
