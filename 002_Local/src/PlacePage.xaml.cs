/*
 * Hosts one list view that shows one of five lists, picked by the mode string ContactPlaceF: "c"
 * contacts, "f" followers, "i" invites, "h" hashes and "n" the add list. ListGet stores the mode,
 * awaits that mode's loader, copies its staging collection (the one ending in 1) into a fresh
 * collection and binds it to the list view. OnAppearing1, BackSet and LabelSet read the sub-mode
 * flags InviteF, HashF and NormalSearchF, together with AppLib.PushBackI, to choose which header
 * and action buttons are shown. After Beg has stored a completion source, the back button
 * completes it with the guest's hash id and name.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using System;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Lib;

namespace Local {
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PlacePage: ContentPage {
		public PageLib PageLib0;
		/// <summary>
		/// IniF makes Ini load only once. InputBoxF makes OnAppearing1 skip one refresh. RequeryF
		/// is passed to the next loader and cleared at the end of ListGet.
		/// </summary>
		public bool IniF=true,InputBoxF=false,RequeryF=false;
		public int PlaceListZ=1000;
		/// <summary>
		/// ContactPlaceF starts empty, so the first ListGet always counts as a mode change. InviteF
		/// ("i"/"n"), HashF ("t"/"n") and NormalSearchF ("n"/"s") are the sub-mode flags that Reset
		/// restores to their defaults.
		/// </summary>
		public string ContactListF="0",ContactPlaceF="",FollowerListF="0",InviteF="i",InviteListF="0",NormalSearchF="n",HashListF="0",HashF="t";
		/// <summary>
		/// Set by Beg and completed in GoBack, so whoever awaits its Task receives the chosen hash
		/// id and name.
		/// </summary>
		public TaskCompletionSource<string[]> Tcs0;
		/// <summary>
		/// Each list pairs with a staging list ending in 1. The loaders awaited in ListGet fill the
		/// staging list, ListClear* empties it, and ListGet copies it into a new instance of this
		/// list, which is then bound.
		/// </summary>
		public ObservableCollection<Contact> ContactList=new ObservableCollection<Contact>();
		public ObservableCollection<Contact> ContactList1=new ObservableCollection<Contact>();
		public ObservableCollection<Contact> FollowerList=new ObservableCollection<Contact>();			// Follower
		public ObservableCollection<Contact> FollowerList1=new ObservableCollection<Contact>();
		public ObservableCollection<Contact> InviteList=new ObservableCollection<Contact>();			// Invite
		public ObservableCollection<Contact> InviteList1=new ObservableCollection<Contact>();
		public ObservableCollection<Hash> HashList=new ObservableCollection<Hash>();
		public ObservableCollection<Hash> HashList1=new ObservableCollection<Hash>();
		public ObservableCollection<Hash> AddList=new ObservableCollection<Hash>();
		public ObservableCollection<Hash> AddList1=new ObservableCollection<Hash>();
		public PlacePage() {
			InitializeComponent();
			// The inset is passed only on iOS 11.0 or later: with VersionString "12.4" the
			// comparison is >= 0 and the safe-area top is used; on Android -1 is passed.
			App.PageOnAppearing(this,Device.RuntimePlatform=="iOS" && Lib.Lib.VersionCompare(DeviceInfo.VersionString,"11.0")>=0? On<iOS>().SafeAreaInsets().Top:-1,NewMainImage,NewNoteImage,NewEventImage,TabbarGrid,null,WaitImage);
			PageLib0=new PageLib(PageGrid,ListListView,MenuStackLayout,CloseStackLayout,BackStackLayout,BlurStackLayout,TabGrid,TabbarGrid,TabLabel0,TabBoxView0,TabLabel1,TabBoxView1,TabLabel2,TabBoxView2,null,null,TabStackLayout,200,BlurStackLayout,App.HeightTitleTab,null,0);
			ListListView.HasUnevenRows=true;
			// Lets PageLib0 track scrolling by the index of each row as it appears.
			ListListView.ItemAppearing+=ItemAppearing;
			BindingContext=this;
		}
		/// <summary>
		/// Also resets the item-appearing state and leaves search mode, so the page opens as a
		/// normal list.
		/// </summary>
		public void Beg(TaskCompletionSource<string[]> Tcs0) {
			this.Tcs0=Tcs0;
			PageLib0.ItemAppearingF="t";
			NormalSearchF="n";
		}
		protected override void OnAppearing() {
			OnAppearing1();
			App.ColorStart();
		}
		protected override void OnDisappearing() {
			App.ColorStop();
		}
		/// <summary>
		/// Public and separate from the override, so the refresh can be run without a real
		/// appearance. It calls base.OnAppearing itself.
		/// </summary>
		public void OnAppearing1() {
			base.OnAppearing();
			// Set when an input box was shown; the page reappearing after it closes is not a
			// reason to rebuild the view.
			if(InputBoxF) {
				InputBoxF=false;
				return;
			}
			App.PageOnAppearing(this,Device.RuntimePlatform=="iOS" && Lib.Lib.VersionCompare(DeviceInfo.VersionString,"11.0")>=0? On<iOS>().SafeAreaInsets().Top:-1,NewMainImage,NewNoteImage,NewEventImage,TabbarGrid,null,WaitImage);
			PageLib0.OnAppearing();
			TabbarGrid.Margin=new Thickness(TabbarGrid.Margin.Left,App.BottomMargin,TabbarGrid.Margin.Right,TabbarGrid.Margin.Bottom);
			// Leaving a sub-screen while in invite mode returns to contacts and clears the invite
			// sub-mode. The add list ("n") likewise returns to hashes. The reload is not awaited,
			// so the code below runs once ListGet reaches its first await.
			if(ContactPlaceF=="i") {
				InviteF="i";
				ContactPlaceF="c";
				App.PlacePage0.ListGet("c",true);
			}
			if(ContactPlaceF=="n") {
				ContactPlaceF="h";
				HashF="t";
				App.PlacePage0.ListGet("h",true);
			}
			// LabelSet already calls Select for modes "c", "i", "f" and "h"; the last call also
			// covers other modes.
			BackSet();
			LabelSet();
			Select();
		}
		/// <summary>
		/// Restores the defaults that BackSet and LabelSet test, so the next screen starts with no
		/// sub-mode left over.
		/// </summary>
		public void Reset() {
			HashF="t";
			InviteF="i";
			NormalSearchF="n";
		}
		public void Ini() {
			// Runs once, and only after App.DelayF is set; the first load opens the contacts tab
			// without forced selection.
			if(App.DelayF && IniF) {
				IniF=false;
				PageLib0.TabSet("0");
				PageLib0.TitleSet("t");
				ListGet("c",false);
			}
		}
		public void ItemAppearing(object Sender,ItemVisibilityEventArgs e) {
			var I=0;
			try {
				switch(ContactPlaceF) {
				case "c":
					I=ContactList.IndexOf((Contact)e.Item);
					break;
				case "f":
					I=FollowerList.IndexOf((Contact)e.Item);
					break;
				case "i":
					I=InviteList.IndexOf((Contact)e.Item);
					break;
				case "h":
					I=HashList.IndexOf((Hash)e.Item);
					break;
				case "n":
					I=AddList.IndexOf((Hash)e.Item);
					break;
				}
				PageLib0.ItemAppearing(I,3);
			}catch {}
		}
		public void BackSet() {
			// The back button replaces the menu button when the page was pushed with a back
			// target, or when any search or sub-mode is active.
			if(AppLib.PushBackI!=-1 || NormalSearchF=="s" || InviteF=="n" || HashF=="n") {
				MenuStackLayout.IsVisible=false;
				CloseStackLayout.IsVisible=false;
				BackStackLayout.IsVisible=true;
			}else {
				MenuStackLayout.IsVisible=true;
				CloseStackLayout.IsVisible=false;
				BackStackLayout.IsVisible=false;
			}
		}
		void MenuButtonClicked(object sender,EventArgs e) {
			Menu.GoMenu();
		}
		void CloseButtonClicked(object sender,EventArgs e) {
			Menu.GoClose();
		}
		void BackButtonClicked(object sender,EventArgs e) {
			GoBack();
		}
		/// <summary>
		/// Checked in priority order: first leave invite sub-mode, then hash-add sub-mode, then
		/// finish a pending Beg request, and only then navigate back.
		/// </summary>
		void GoBack() {
			if(InviteF=="n") {
				InviteSetI(true);
			}else if(HashF=="n") {
				AddHashSet("t");
			}else if(Tcs0!=null) {
				LiveLib.GuestGet(this);
				try {
					// SetResult throws if the source is already completed, so a repeated back
					// press falls into the empty catch.
					Tcs0.SetResult(new string[] {LiveLib.Guest0.HashId,LiveLib.Guest0.HashName});
				}catch {}
			}else {
				Menu.GoBack();
			}
		}
		void ListListViewTapped(Object Sender,EventArgs Args) {
			AppLib.HapticLight();
			((Xamarin.Forms.ListView)Sender).SelectedItem=null;
		}
		private void LabelSet() {
			// OK shows only when the page was pushed with a back target and every sub-mode flag
			// has its default value.
			if(AppLib.PushBackI!=-1 && NormalSearchF=="n" && InviteF=="i" && HashF=="t") {
				OkLabelStackLayout.IsVisible=true;
				OkFrame.BackgroundColor=Color.FromHex("ff9900");
				OkLabel.Text=AppLib.StrLabel("OK");
			}else {
				OkLabelStackLayout.IsVisible=false;
			}
			switch(ContactPlaceF) {
			case "c":
			case "i":
				ContactLabelStackLayout.IsVisible=true;
				FollowerLabelStackLayout.IsVisible=false;
				HashLabelStackLayout.IsVisible=false;
				ContactNewFrame.BackgroundColor=AppLib.ColorGet();
				// Invite mode turns the contact action into "Send Invitation" (width 200); contact
				// mode shows "+ New" (width 90) plus the Invite and Stream buttons.
				ContactNewLabel.Text=ContactPlaceF=="i"? AppLib.StrLabel("Send Invitation"):AppLib.StrLabel("+ New");
				ContactNewLabel.WidthRequest=ContactPlaceF=="i"? 200:90;
				if(ContactPlaceF=="c") {
					ContactInviteFrame.BackgroundColor=AppLib.ColorGetAdj();
					ContactInviteLabel.Text=AppLib.StrLabel("+ Invite");
					ContactStreamFrame.BackgroundColor=Color.FromHex("ff9900");
					ContactStreamLabel.Text=AppLib.StrLabel("Stream");
				}
				Select();
				break;
			case "f":
				ContactLabelStackLayout.IsVisible=false;
				FollowerLabelStackLayout.IsVisible=true;
				HashLabelStackLayout.IsVisible=false;
				FollowerStreamFrame.BackgroundColor=Color.FromHex("ff9900");
				FollowerStreamLabel.Text=AppLib.StrLabel("Stream");
				FollowFrame.BackgroundColor=AppLib.ColorGet();
				FollowLabel.Text=AppLib.StrLabel("+ Follow");
				Select();
				break;
			case "h":
				ContactLabelStackLayout.IsVisible=false;
				FollowerLabelStackLayout.IsVisible=false;
				HashLabelStackLayout.IsVisible=true;
				HashStreamFrame.BackgroundColor=Color.FromHex("ff9900");
				HashStreamLabel.Text=AppLib.StrLabel("Stream");
				HashNewFrame.BackgroundColor=AppLib.ColorGetAdj();
				HashAddFrame.BackgroundColor=AppLib.ColorGet();
				HashOkFrame.BackgroundColor=AppLib.ColorGet();
				HashNewLabel.Text=AppLib.StrLabel("+ New");
				HashAddLabel.Text=AppLib.StrLabel("+ Add");
				HashOkLabel.Text=AppLib.StrLabel("+ Add");
				Select();
				break;
			}
		}
		void TabContactTapped(object Sender,EventArgs Args) {
			AppLib.HapticLight();
			Reset();
			// RequeryF is true only when the tapped tab is already shown. Tapping Contacts while
			// in mode "c" sets it, so the next load can requery, while switching from "f" leaves
			// it false.
			RequeryF=(ContactPlaceF=="c");
			Menu.Go(7);
		}
		void TabFollowerTapped(object Sender,EventArgs Args) {
			AppLib.HapticLight();
			Reset();
			RequeryF=(ContactPlaceF=="f");
			Menu.Go(13);
		}
		void TabHashTapped(object Sender,EventArgs Args) {
			AppLib.HapticLight();
			Reset();
			RequeryF=(ContactPlaceF=="h");
			Menu.Go(14);
		}
		void HomeButtonClicked(object Sender,EventArgs Args) {
			// Sub-modes are cleared before leaving, so returning to this page does not restore a
			// half-finished invite or add step.
			Reset();
			Menu.GoTabbar(0);
		}
		void MessageButtonClicked(object Sender,EventArgs Args) {
			Reset();
			Menu.GoTabbar(1);
		}
		void SearchButtonClicked(object Sender,EventArgs Args) {
			Reset();
			Menu.GoTabbar(2);
		}
		void ProfileButtonClicked(object Sender,EventArgs Args) {
			Reset();
			Menu.GoTabbar(3);
		}
		void ListListViewRefresh(object sender,EventArgs e) {
			// Pull-to-refresh reloads the current mode and leaves RequeryF as it is.
			ListGet(ContactPlaceF,false);
		}
		public void ListClearInvite() {
			InviteList1.Clear();
		}
		public void ListClearContact() {
			ContactList1.Clear();
		}
		public void ListClearFollower() {
			FollowerList1.Clear();
		}
		public void ListClearHash() {
			HashList1.Clear();
		}
		public void ListClearNew() {
			AddList1.Clear();
		}
		/// <summary>
		/// Rebuilds each row's "Added ..." text from UpdateDate for the contact, follower and hash
		/// modes; invite and add rows are not touched.
		/// </summary>
		public void ListUpdate() {
			if(ContactPlaceF=="c" && ContactList!=null) {
				foreach (var World0 in ContactList) {
					World0.UpdateDateS="Added "+StrDateTime.Get(World0.UpdateDate);
				}
			}
			if(ContactPlaceF=="f" && FollowerList!=null) {
				foreach (var World0 in FollowerList) {
					World0.UpdateDateS="Added "+StrDateTime.Get(World0.UpdateDate);
				}
			}
			if(ContactPlaceF=="h" && HashList!=null) {
				foreach (var World0 in HashList) {
					World0.UpdateDateS="Added "+StrDateTime.Get(World0.UpdateDate);
				}
			}
		}
		public async Task ListGet(string ContactPlaceF,bool SelectF) {
			// NewF is computed before the field is overwritten, so it is true only when the mode
			// changes.
			var NewF=this.ContactPlaceF!=ContactPlaceF;
			this.ContactPlaceF=ContactPlaceF;
			// The wait indicator shows only when this page is the current carousel page;
			// PopWaitAll at the end runs either way.
			if(LiveLib.PageChk(App.MainCarousel0,this)) {
				AppLib.PushWait(WaitImage,"m");
			}
			PageLib0.ItemAppearingDir=0;
			PageLib0.ItemAppearingF="t";
			IniF=false;
			LabelSet();
			PageLib0.TitleSet("t");
			if(ContactPlaceF=="i") {
				ListListView.HasUnevenRows=true;
				if(NewF) {
					// On a mode change the old rows are unbound before the await, so the previous
					// list is not shown while the new one loads.
					ListListView.ItemsSource=null;
				}
				PageLib0.TabSet("0");
				await ListGetInvite(RequeryF,SelectF);
				// A new collection is bound each time, so the list view never sees the staging
				// list change in place.
				InviteList=new ObservableCollection<Contact>(InviteList1);
				ListListView.ItemTemplate=(DataTemplate)Resources["ContactTemplateSelector"];
				// A RowHeight of -1 with HasUnevenRows lets each template size its own rows.
				ListListView.RowHeight=-1;
				ListListView.ItemsSource=InviteList;
			}
			if(ContactPlaceF=="c") {
				ListListView.HasUnevenRows=true;
				if(NewF) {
					ListListView.ItemsSource=null;
				}
				PageLib0.TabSet("0");
				await ListGetContact(RequeryF,SelectF);
				ContactList=new ObservableCollection<Contact>(ContactList1);
				ListListView.ItemTemplate=(DataTemplate)Resources["ContactTemplateSelector"];
				ListListView.RowHeight=-1;
				ListListView.ItemsSource=ContactList;
			}
			if(ContactPlaceF=="f") {
				ListListView.HasUnevenRows=true;
				if(NewF) {
					ListListView.ItemsSource=null;
				}
				PageLib0.TabSet("1");
				await ListGetFollower(RequeryF,SelectF);
				FollowerList=new ObservableCollection<Contact>(FollowerList1);
				ListListView.ItemTemplate=(DataTemplate)Resources["ContactTemplateSelector"];
				ListListView.RowHeight=-1;
				ListListView.ItemsSource=FollowerList;
			}
			if(ContactPlaceF=="h") {
				ListListView.HasUnevenRows=true;
				if(NewF) {
					ListListView.ItemsSource=null;
				}
				PageLib0.TabSet("2");
				// Hash loaders take no SelectF, so selection has no effect in modes "h" and "n".
				await ListGetHash(RequeryF);
				HashList=new ObservableCollection<Hash>(HashList1);
				ListListView.ItemTemplate=(DataTemplate)Resources["HashTemplateSelector"];
				ListListView.RowHeight=-1;
				ListListView.ItemsSource=HashList;
			}
			if(ContactPlaceF=="n") {
				ListListView.HasUnevenRows=true;
				if(NewF) {
					ListListView.ItemsSource=null;
				}
				PageLib0.TabSet("2");
				await ListGetNew(RequeryF);
				AddList=new ObservableCollection<Hash>(AddList1);
				ListListView.ItemTemplate=(DataTemplate)Resources["HashTemplateSelector"];
				ListListView.RowHeight=-1;
				ListListView.ItemsSource=AddList;
			}
			ListUpdate();
			// A requery applies to one load only; later refreshes use cached behaviour until a tab
			// is tapped again.
			RequeryF=false;
			AppLib.PopWaitAll();
			ListListView.IsRefreshing=false;
		}
	}
}
