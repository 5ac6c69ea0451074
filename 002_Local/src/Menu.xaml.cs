/*
 * Routes every navigation request in the app: menu list taps, tab bar taps, modal pages, the back
 * action and the replay of a destination that was blocked by login. Menu is the master-detail
 * host; a selection in App.MenuMaster0's list becomes a numeric Id handled by Go. Login gates many
 * routes: when the user is logged out it saves the wanted route in App.GoF/App.GoF1 and shows the
 * signup page, and GoF later replays that route. The edit and place modals hand the page a
 * TaskCompletionSource, wait for the page to complete it, then call GoBack, which acts on the code
 * popped from AppLib's back stack.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Local.Helpers;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Local {
 [XamlCompilation(XamlCompilationOptions.Compile)]
 public partial class Menu : MasterDetailPage {
  public Menu() {
   InitializeComponent();
   // Popover makes the menu slide over the detail page instead of sitting beside it.
   MasterBehavior = MasterBehavior.Popover;
   // App.MenuMaster0 must already exist when Menu is built, since the handler is attached here.
   App.MenuMaster0.MenuListView.ItemSelected += ListView_ItemSelected;
  }
  void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e) {
   MenuMenuItem MenuMenuItem1 = e.SelectedItem as MenuMenuItem;
   // Clearing SelectedItem below fires this handler again with a null item, and this return
   // ignores that second call.
   if (MenuMenuItem1 == null) return;
   // Empties the back stack so a menu choice starts a fresh navigation path.
   AppLib.PopBackAll();
   Go(MenuMenuItem1.Id);
   IsPresented = false;
   // Resetting the selection lets the same row fire ItemSelected again the next time it is tapped.
   App.MenuMaster0.MenuListView.SelectedItem = null;
  }
  public static void Go(int Id) {
   int IdA;
   AppLib.HapticLight();
   // Ids 0 and 3 work without login. For any other Id, a logged-out user gets Login("g", Id),
   // which saves the Id so GoF can call Go(Id) again after login.
   if (Id != 0 && Id != 3) {
    IdA = Id;
    if (!Login("g", IdA)) return;
   }
   // An Id with no case, such as 1, 4 or 6, only triggers the haptic and the login check.
   switch (Id) {
    case 0:
     GoStream("", "", 0);
     break;
    case 2: //Notes
     LiveLib.PageSet(App.NotePage0);
     App.NotePage0.NoteListGetFirst();
     App.NotePage0.OnAppearing1();
     break;
    case 3: //Posts
     LiveLib.PageSet(App.NotePage0);
     App.NotePage0.NoteListGet("p", "", "t", true);
     App.NotePage0.OnAppearing1();
     break;
    case 5: //Hash
     LiveLib.PageSet(App.NotePage0);
     App.NotePage0.NoteListGet("h", "", "t", true);
     App.NotePage0.OnAppearing1();
     break;
    case 16: //Level 1
     LiveLib.PageSet(App.NotePage0);
     App.NotePage0.NoteListGet("1", "", "t", true);
     App.NotePage0.OnAppearing1();
     break;
    case 17: //Level 2
     LiveLib.PageSet(App.NotePage0);
     App.NotePage0.NoteListGet("2", "", "t", true);
     App.NotePage0.OnAppearing1();
     break;
    case 18: //Level 3
     LiveLib.PageSet(App.NotePage0);
     App.NotePage0.NoteListGet("3", "", "t", true);
     App.NotePage0.OnAppearing1();
     break;
    case 7: //Contacts
     App.PlacePage0.Beg(null);
     App.PlacePage0.ListGet("c", false);
     App.PlacePage0.PageLib0.TitleSet("t");
     LiveLib.PageSet(App.PlacePage0);
     App.PlacePage0.OnAppearing1();
     break;
    case 13: //Favorites
     App.PlacePage0.Beg(null);
     App.PlacePage0.ListGet("f", false);
     App.PlacePage0.PageLib0.TitleSet("t");
     LiveLib.PageSet(App.PlacePage0);
     App.PlacePage0.OnAppearing1();
     break;
    case 14: //Hash
     App.PlacePage0.Beg(null);
     App.PlacePage0.ListGet("h", false);
     App.PlacePage0.PageLib0.TitleSet("t");
     LiveLib.PageSet(App.PlacePage0);
     App.PlacePage0.OnAppearing1();
     break;
    case 12:
     // Reuses the Contacts route, including its login check, and then switches the place page into
     // invite mode.
     Go(7);
     App.PlacePage0.InviteSetN();
     break;
    case 8:
     // Pushes "m" so that GoBack closes the modal and opens the menu again.
     AppLib.PushBack("m");
     App.BlockPage0.Beg();
     App.Menu0.Detail = App.BlockPage0;
     App.Menu0.Detail.Focus();
     break;
    case 9: //Settings
     AppLib.PushBack("m");
     GoSettingsModal();
     break;
    case 10: //Logout
     // Clears the login flag and the in-memory identity, blanks the user and password held in
     // Settings, then shows the login page as the detail.
     App.LoginF = false;
     App.AppEnd();
     App.UserName = "";
     App.UserId = "";
     Local.Helpers.Settings.User0 = "";
     Local.Helpers.Settings.Password = "";
     App.Menu0.Detail = App.LoginPage0;
     App.Menu0.Detail.Focus();
     break;
    case 11: //About
     App.Menu0.Detail = App.AboutPage0;
     App.Menu0.Detail.Focus();
     break;
    case 15: //Report
     // The body ends with the user's id and name joined by a slash, so each report carries who
     // sent it.
     LiveLib.SendEmail("Windowpane Support", "Please describe your comment, suggestion, or problem in detail:" + "\n\n\n" + App.UserId + "/" + App.UserName, new List<string>() { "report@support.example" });
     break;
   }
  }
  public static void GoTabbar(int Id) {
   // Tab taps are ignored until App.DelayF is set.
   if (!App.DelayF) return;
   PopModalAsyncAll();
   App.BackF = "0";
   AppLib.PopBackAll();
   switch (Id) {
    case 0: //Stream
     DependencyService.Get<Interface0>().Stream("", "", 0);
     break;
    case 1: //Note
     if (!App.LoginF) App.NotePage0.ListF = "p";
     // When PageChk reports true for the note page, the list is fetched again using its current
     // ListF.
     if (LiveLib.PageChk(App.MainCarousel0, App.NotePage0)) App.NotePage0.NoteListGet(App.NotePage0.ListF, "", "t", true);
     LiveLib.PageSet(App.NotePage0);
     App.NotePage0.OnAppearing1();
     App.NotePage0.TitleSet("t");
     // A missing filter or a pending new note loads the first list instead.
     if (string.IsNullOrEmpty(App.NotePage0.ListF) || App.NewNoteF) App.NotePage0.NoteListGetFirst();
     break;
    case 2:
     if (!Login("t", Id)) return;
     if (LiveLib.PageChk(App.MainCarousel0, App.PlacePage0)) {
      App.PlacePage0.RequeryF = true;
      App.PlacePage0.ListGet(App.PlacePage0.ContactPlaceF, false);
     }
     LiveLib.PageSet(App.PlacePage0);
     App.PlacePage0.OnAppearing1();
     App.PlacePage0.Beg(null);
     App.PlacePage0.PageLib0.TitleSet("t");
     // Contacts ("c") is the default list when no place filter has been set yet.
     if (string.IsNullOrEmpty(App.PlacePage0.ContactPlaceF)) App.PlacePage0.ContactPlaceF = "c";
     App.PlacePage0.ListGet(App.PlacePage0.ContactPlaceF, false);
     break;
    case 3:
     if (!Login("t", Id)) return;
     App.ProfilePage0.Beg(App.UserId, true, "");
     if (LiveLib.PageChk(App.MainCarousel0, App.ProfilePage0)) {
      // TabSetF "1" reloads notes and "2" reloads events; any other value reloads nothing here.
      if (App.ProfilePage0.PageLib0.TabSetF == "1") App.ProfilePage0.NoteListGet(true);
      if (App.ProfilePage0.PageLib0.TabSetF == "2") App.ProfilePage0.EventListGet(true);
     }
     LiveLib.PageSet(App.ProfilePage0);
     App.ProfilePage0.OnAppearing1();
     if (string.IsNullOrEmpty(App.ProfilePage0.ProfileLib0.ListF)) {
      App.ProfilePage0.NoteListGet(true);
      App.ProfilePage0.EventListGet(true);
     }
     break;
   }
  }
  /// <summary>
  /// Each call builds a new ProfilePage. All open modals are popped first, so the profile becomes
  /// the only modal. Being async void, the caller cannot await it.
  /// </summary>
  public static async void GoProfileModal(string UserId) {
   AppLib.HapticLight();
   App.ProfilePage2 = new ProfilePage("m");
   App.ProfilePage2.Beg(UserId, true, "");
   await PopModalAll1();
   await App.Menu0.Detail.Navigation.PushModalAsync(App.ProfilePage2);
   App.Menu0.Detail.Focus();
   App.ProfilePage2.NoteListGet(true);
  }
  public static async void GoProfileHash(string HashId, string HashName) {
   AppLib.HapticLight();
   App.ProfilePage2 = new ProfilePage("h");
   App.ProfilePage2.Beg(HashId, false, HashName);
   await PopModalAll1();
   await App.Menu0.Detail.Navigation.PushModalAsync(App.ProfilePage2);
   App.Menu0.Detail.Focus();
   App.ProfilePage2.NoteListGet(true);
  }
  public static void GoSettingsModal() {
   AppLib.HapticLight();
   if (!Login("e", -1)) return;
   App.SettingsPage0.Beg();
   App.Menu0.Detail.Navigation.PushModalAsync(App.SettingsPage0);
   App.Menu0.Detail.Focus();
   App.SettingsPage0.TabSettingsSet();
  }
  public static async void GoMain(string ChatId, string Note0, string BackF) {
   AppLib.HapticLight();
   LiveLib.PageSet(App.MainPage0);
   App.BackF = BackF;
   App.MainPage0.AppSet("Local", "", "");
   // An empty Note0 skips ContactSet, leaving the main page without a prefilled note.
   if (Note0 != "") App.MainPage0.ContactSet("l", "", "", "", 0, 0, 0, Note0);
   App.Menu0.Detail.Focus();
   App.MainPage0.OnAppearing1();
   await App.MainPage0.LocalCustomerWait(ChatId, "o");
  }
  public static async void GoMainModal(string ChatId, string Note0) {
   AppLib.HapticLight();
   App.MainPageModal = new MainPage();
   App.BackF = "o";
   App.MainPageModal.AppSet("Local", "", "");
   if (Note0 != "") App.MainPageModal.ContactSet("l", "", "", "", 0, 0, 0, Note0);
   await App.Menu0.Detail.Navigation.PushModalAsync(App.MainPageModal);
   await App.MainPageModal.LocalCustomerWait(ChatId, "o");
  }
  /// <summary>
  /// ModeF "p" opens the photo action, "c" opens the camera and "n" starts; any other value only
  /// shows the main page.
  /// </summary>
  public static void GoMainNew(string ModeF) {
   AppLib.HapticLight();
   PopModalAsyncAll();
   LiveLib.PageSet(App.MainPage0);
   App.BackF = "0";
   App.MainPage0.AppSet("Local", "", "");
   App.Menu0.Detail.Focus();
   App.MainPage0.OnAppearing1();
   switch (ModeF) {
    case "p":
     App.MainPage0.PhotoButtonClicked1();
     break;
    case "c":
     App.MainPage0.CameraButtonClicked1();
     break;
    case "n":
     App.MainPage0.StartTapped1();
     break;
   }
  }
  public static async void GoStream(string ModeF, string ChatId, int Index) {
   // A logged-out user may open the stream only with ModeF "v" or "". For example, ModeF "b" calls
   // Login("x", -1), which returns false, so the method exits; GoF later treats "x" as a no-op.
   if (!App.LoginF && ModeF != "v" && ModeF != "" && !Login("x", -1)) return;
   try {
    DependencyService.Get<Interface0>().Stream(ModeF, ChatId, Index);
   }
   catch (Exception) {
    // If the platform stream service throws, the user lands on the Notes route instead.
    Go(2);
   }
  }
  public static void GoJoin(string ModeF) {
  }
  public static async Task GoEdit(string ChatId, string Text) {
   AppLib.HapticLight();
   AppLib.ReturnString0 = null;
   EditPage EditPage0 = new EditPage();
   // Android shows the editor as a modal, while other platforms replace the detail page. The push
   // is not awaited, so Beg runs while the push may still be in progress.
   if (Device.RuntimePlatform == Device.Android) App.Menu0.Detail.Navigation.PushModalAsync(EditPage0);
   else App.Menu0.Detail = EditPage0;
   App.Menu0.Detail.Focus();
   EditPage0.Beg(ChatId, Text, "", null);
  }
  public static async Task<string[]> GoEditModal(string ChatId, string Text, string SendF) {
   AppLib.HapticLight();
   return await GoEditModal1(ChatId, Text, SendF);
  }
  public static async Task<string[]> GoEditModal1(string ChatId, string Text, string SendF) {
   // EditPage gets Tcs0 through Beg; the await below finishes only when the page sets a result,
   // and GoBack then closes the editor.
   TaskCompletionSource<string[]> Tcs0 = new TaskCompletionSource<string[]>();
   EditPage EditPage0 = new EditPage();
   App.Menu0.Detail.Navigation.PushModalAsync(EditPage0);
   App.Menu0.Detail.Focus();
   EditPage0.Beg(ChatId, Text, SendF, Tcs0);
   string[] StringA0 = await Tcs0.Task;
   GoBack();
   return StringA0;
  }
  public static async Task<string[]> GoPlaceModal(string[] HashId) {
   AppLib.HapticLight();
   return await GoPlaceModal1(HashId);
  }
  public static async Task<string[]> GoPlaceModal1(string[] HashId) {
   TaskCompletionSource<string[]> Tcs0 = new TaskCompletionSource<string[]>();
   PlacePage Page = new PlacePage();
   Page.Beg(Tcs0);
   // The hash list has to be loaded before the selection loop below can mark entries in it.
   await Page.ListGet("h", false);
   Page.PageLib0.TitleSet("t");
   Page.OnAppearing1();
   // Marks every loaded hash whose HashId appears in the given array; ids that match nothing are
   // skipped, and repeated ids only set the same flag again.
   for (int i = 0; i < HashId.Length; i++) {
    for (int j = 0; j < Page.HashList.Count; j++) {
     if (HashId[i] == Page.HashList[j].HashId) Page.HashList[j].SelectF = true;
    }
   }
   App.Menu0.Detail.Navigation.PushModalAsync(Page);
   App.Menu0.Detail.Focus();
   string[] StringA0 = await Tcs0.Task;
   GoBack();
   return StringA0;
  }
  public static async Task GoViewModal(string Text) {
   AppLib.HapticLight();
   ViewPage Page = new ViewPage();
   await App.Menu0.Detail.Navigation.PushModalAsync(Page);
   App.Menu0.Detail.Focus();
   Page.Beg(Text);
  }
  public static void GoPermissionModal(string ModeF, string GoF, string BackF) {
   AppLib.HapticLight();
   // The GoF value is stored on App for later dispatch; BackF goes to the permission page.
   App.GoF = GoF;
   App.PermissionPage0.Beg(ModeF, BackF);
   App.Menu0.Detail.Navigation.PushModalAsync(App.PermissionPage0);
   App.Menu0.Detail.Focus();
  }
  public static void GoInvite() {
   AppLib.HapticLight();
   if (!Login("i", -1)) return;
   LiveLib.PageSet(App.PlacePage0);
   App.PlacePage0.InviteSetN();
  }
  public static void GoMenu() {
   AppLib.HapticLight();
   AppLib.PopBackAll();
   PopModalAsyncAll();
   App.Menu0.IsPresented = true;
  }
  public static void GoClose() {
   AppLib.HapticLight();
   AppLib.PopBackAll();
   PopModalAsyncAll();
   GoTabbar(0);
  }
  public static void GoBack() {
   // Each code picks where back leads; a code with no case leaves the screen unchanged.
   string GoF = AppLib.PopBack();
   switch (GoF) {
    case "m": //Menu
     App.Menu0.Detail.Navigation.PopModalAsync();
     GoMenu();
     break;
    case "n":
     GoTabbar(1);
     break;
    case "o":
     // "o" clears all back entries and modals, then refreshes whichever carousel pages PageChk
     // reports.
     AppLib.PopBackAll();
     PopModalAsyncAll();
     if (LiveLib.PageChk(App.MainCarousel0, App.NotePage0)) App.NotePage0.OnAppearing1();
     if (LiveLib.PageChk(App.MainCarousel0, App.PlacePage0)) App.PlacePage0.OnAppearing1();
     if (LiveLib.PageChk(App.MainCarousel0, App.ProfilePage0)) App.ProfilePage0.OnAppearing1();
     break;
    case "a":
     App.Menu0.Detail.Navigation.PopModalAsync();
     App.ProfilePage0.Beg(App.UserId, true, "");
     App.ProfilePage0.OnAppearing1();
     break;
    case "p":
     GoTabbar(3);
     break;
    case "q": //Stream
     App.Menu0.Detail.Navigation.PopModalAsync();
     DependencyService.Get<Interface0>().Stream("", "", 0);
     break;
    case "s": //Stream
     DependencyService.Get<Interface0>().Stream("", "", 0);
     break;
    case "b":
     // Moves the stream back to the note list's saved index.
     LiveLib.Index = LiveLib.NoteListIndex;
     DependencyService.Get<Interface0>().Stream("b", "", LiveLib.Index);
     break;
   }
  }
  /// <summary>
  /// Async void wrapper, so callers continue before the pops finish.
  /// </summary>
  public static async void PopModalAsyncAll() {
   await PopModalAll1();
  }
  private static async Task PopModalAll1() {
   // The count is read once, so the loop runs once per modal open at the start; with 3 modals it
   // pops 3 times. Before each non-animated pop, the page that will become the top is hidden.
   int Count = App.Menu0.Detail.Navigation.ModalStack.Count;
   for (int i = 0; i < Count; i++) {
    if (App.Menu0.Detail.Navigation.ModalStack.Count > 1 && App.Menu0.Detail.Navigation.ModalStack[App.Menu0.Detail.Navigation.ModalStack.Count - 2] != null) App.Menu0.Detail.Navigation.ModalStack[App.Menu0.Detail.Navigation.ModalStack.Count - 2].IsVisible = false;
    await App.Menu0.Detail.Navigation.PopModalAsync(false);
   }
  }
  public static void GoLogin() {
   App.Menu0.Detail = App.SignupPage0;
   App.Menu0.Detail.Focus();
  }
  /// <summary>
  /// Returns true when logged in and clears any saved route. Otherwise it saves the route code and
  /// its argument, shows the signup page and returns false.
  /// </summary>
  public static bool Login(string GoF, int GoF1) {
   if (App.LoginF) {
    App.GoF = "";
    App.GoF1 = -1;
    return true;
   }
   App.GoF = GoF;
   App.GoF1 = GoF1;
   GoLogin();
   return false;
  }
  public static async void GoF() {
   string GoF = App.GoF;
   // App.GoF is cleared before the dispatch, so a route that calls Login again can save a new
   // value; App.GoF1 keeps its old value.
   App.GoF = "";
   switch (GoF) {
    case "g":
     Go(App.GoF1);
     break;
    case "t":
     GoTabbar(App.GoF1);
     break;
    case "e":
     GoSettingsModal();
     break;
    case "i": //invite
     GoInvite();
     break;
    case "s":
     GoStream("", "", 0);
     break;
    case "p": //Place
     await App.PlacePage0.ListGet("i", false);
     break;
    // "x" comes from the stream gate and does nothing here; the default branch, which also covers
    // an empty GoF, opens the stream.
    case "x":
     break;
    default: //Stream
     GoStream("", "", 0);
     break;
   }
  }
 }
}
