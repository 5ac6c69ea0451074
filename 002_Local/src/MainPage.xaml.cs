/*
 * Runs one chat page in two modes, "Local" and "QA", and switches controls, intro text and
 * notification behavior between them through AppSet. The constructor hides all eight range
 * markers, selects index 4 and binds ChatList to ChatListView. Scroll events on ChatListView count
 * the scroll direction and call TitleSet, which moves the title, range grid, blur layer and tab
 * bar according to a header state kept in RangeTitleF. Focus events on the message entry resize
 * EntryGrid and turn the send button on or off. ContactSet stores the contact and place values for
 * a chat session.
 */
using System;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.IO;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Contacts;
using Plugin.Contacts.Abstractions;
using Amazon.S3;
using Amazon.S3.Model;
using Lib;

namespace Local {
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class MainPage : ContentPage {

    // Booleans
    public bool OnAppearingF = false;

    // Doubles
    public double PlaceLatitude = 0.0;
    public double PlaceLongitude = 0.0;
 
    // Integers
    public int MessageLocationI; // Status of showing Location status alert message
    /// <summary>
    /// Signed run counter: positive values count consecutive downward item appearances and negative
    /// values count upward ones. It resets to zero when the direction flips or a run reaches ±3.
    /// </summary>
    public int ItemAppearingDir = 0; // ListView direction if scrolling
    public int PlaceRange;
    /// <summary>
    /// Index 0–7 of the selected range, written only by RangeSet; PlaceRange above is written only
    /// by ContactSet.
    /// </summary>
    public int Range;
  
    // Strings
    public string TabTitleF;
    public string CustomerEnterKey;
    public string CustomerStatusAction;
    public string SessionConversationId;
    public string StatusTurn;
    public string BackPage;
    public string ContactTitle = "";
    public string ContactUser = "";
    public string ContactUserId = "";
    /// <summary>
    /// AppButtonTapped passes the same "l" value to ContactSet when it clears the contact.
    /// </summary>
    public string LocationContactF = "l";
    /// <summary>
    /// Placeholder text for the entry; the comparisons in EntryFocused and EntryUnfocused include
    /// the leading space.
    /// </summary>
    public string MessageDefault = " Message";
    public string MessageFail = "Unable to send message. Please try again.";
    public string MessageLocation = "Please enable location services to always on for Lanberix in Settings. Lanberix needs your location to find people near you. Location information is anonymous and never saved.";
    public string MessageNotification = "Please enable notifications for Lanberix in Settings. Lanberix needs notifications to send messages.";
    public string MiscNoteParseTag = "Note";
    public string PlaceName = "";
    /// <summary>
    /// Header state: "r" shows the range grid, "t" shows the contact title, "o" collapses the
    /// header; RangeTitleF1 keeps the last "r" or "t" so scrolling up can restore it.
    /// </summary>
    public string RangeTitleF = "r";
    public string RangeTitleF1 = "r";
    public string SessionChatId = "";
    private string SendFile = "";

    // Chat messages shown in ChatListView
    public ObservableCollection<Message> ChatList = new ObservableCollection<Message>();

    // Media Objects
    private Media SendMedia;
    public MediaFile SendMediaFile; // Return value from Plugin.Media upon image capture (MediaFile = {MediaFile})
    public Stream SendStream = null; // Stream value for Forms Native Image <Image Source = stream> from MediaFile.GetStream()
    public byte[] SendByte;

    public MainPage () {
      InitializeComponent ();
      App.PageBeg(this, LanberixImage, AppFrame, null);
      BackSet();
      AppSet("Local", "i", "");
      // RangeBeg hides every marker first so that RangeSet(4) leaves exactly one visible marker
      // ("1 mi"); RangeClear depends on that.
      RangeBeg();
      RangeSet(4);
      ChatListView.HasUnevenRows = false;
      ChatListView.ItemsSource = ChatList;
      ChatListView.HasUnevenRows = true;
      // Scroll tracking depends on this handler, which sees one event per item that comes into
      // view.
      ChatListView.ItemAppearing += ItemAppearing;
      BindingContext = this;
    }

    /// <summary>
    /// Forwards to the public OnAppearing1 so the same setup can also be called directly.
    /// </summary>
    protected override void OnAppearing () { OnAppearing1 (); }

    public void OnAppearing1 () {
      base.OnAppearing ();
      App.NewMainF = false;
      // The top inset passed on is the iOS safe-area top when the OS version is at least 11.0
      // (VersionCompare >= 0), otherwise -1.
      App.PageOnAppearing(this, Device.RuntimePlatform == "iOS" && Lib.Lib.VersionCompare(Xamarin.Essentials.DeviceInfo.VersionString, "11.0") >= 0 ? Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(base.On<Xamarin.Forms.PlatformConfiguration.iOS>()).Top : -1,
                                NewMainImage, NewNoteImage, null, TabbarGrid, EntryGrid, null);
      // At rest the entry sits 52 above App.BottomMargin; EntryCompleted1 uses the same offset.
      EntryGrid.Margin = new Thickness(EntryGrid.Margin.Left, App.BottomMargin - 52, EntryGrid.Margin.Right, EntryGrid.Margin.Bottom);
      TabbarGrid.Margin = new Thickness(TabbarGrid.Margin.Left, App.BottomMargin, TabbarGrid.Margin.Right, TabbarGrid.Margin.Bottom);
      BackSet();
      // OnAppearingF makes sure the blur layer is added only on the first appearance, not each
      // time the page returns.
      if (!OnAppearingF) { // Once
        OnAppearingF = true;
        // The blur layer's height covers the top inset plus both title bars.
        AppLib.BlurStackLayoutAdd(BlurStackLayout, (int)App.Top + App.HeightTitleLanberix + App.HeightTitleTitle, (string)App.SettingsA[21, 3]);
        BlurStackLayout.Margin = new Thickness(0, -App.Top, 0, 0);
      }
      ListViewMargin();
      // Width is -1 until the ListView has been laid out, so the image width cap is left unchanged
      // until then.
      if (ChatListView.Width != -1) {// If ChatListView.Width available
        // Example: width 375 gives 375 - 60 - 15 = 300, which stays under 384; width 500 gives
        // 425, which is capped to 384.
        SizeImageWidthMax = (int)ChatListView.Width - SizeMarginIndent - SizeMarginRight;
        SizeImageWidthMax = SizeImageWidthMax > SizeImageWidthMax1 ? SizeImageWidthMax1 : SizeImageWidthMax;
      }
    }
               
    private void ListViewMargin () {
      // With TopF "1" the top inset is left out of the negative margin, so the list is pulled up
      // only by the two title heights.
      if(TopF == "1") ChatListView.Margin = new Thickness(0, -(App.HeightTitleLanberix + App.HeightTitleTitle), 0, 0);
      else ChatListView.Margin = new Thickness(0, -((int)App.Top + App.HeightTitleLanberix + App.HeightTitleTitle), 0, 0);
    }

    public double SizeMarginLeft = 12, SizeMarginIndent = 60, SizeMarginRight = 15; // 12, 60, 15
    public double SizeImageWidthMax = 384, SizeImageWidthMax1 = 384;

    /// <summary>
    /// Starts at -1 so that the first item seen at index 0 counts as scrolling down.
    /// </summary>
    public int ItemAppearingIndex = -1;
    public string ItemAppearingF = "f", ItemAppearingF1 = "f", TopF = "";
    private void ItemAppearing (object Sender, ItemVisibilityEventArgs e) { // ListView is scrolling
      // Header collapse on scroll applies only in Local mode.
      if(App.App0 == "QA") return;
      if(ItemAppearingF1 == "t") return; // MessageSend
      // While ItemAppearingF is "t", the first event starts a 3000 ms Delay that sets
      // ItemAppearingF1 at once, so the events that follow are ignored until both flags go back to
      // "f".
      if(ItemAppearingF == "t") { // Start, MessageAdd
        Delay(3000);
        return;
      }
      // IndexOf gives -1 for an item not in ChatList, and that index takes the scroll-up branch.
      int Index = ChatList.IndexOf((Message) e.Item);
      if(Index > ItemAppearingIndex) { // ListView is scrolling down
        if(ItemAppearingDir < 0) ItemAppearingDir = 0;
        ItemAppearingDir++;
      } else { // ListView is scrolling up
        if(ItemAppearingDir > 0) ItemAppearingDir = 0;
        ItemAppearingDir--;
      }
      // Example: after index 4, items 5, 6 and 7 appearing raise the counter to 3, so the header
      // collapses and the counter restarts.
      if(ItemAppearingDir >= 3) { // ListView is scrolling down for ~ 3+ messages
        if(RangeTitleF != "o") TitleSet("o", false);
        ItemAppearingDir = 0;
      }
      if(ItemAppearingDir <= -3) { // ListView is scrolling up for ~ 3+ messages
        if(RangeTitleF != RangeTitleF1) TitleSet(RangeTitleF1, true);
        ItemAppearingDir = 0;
      }
      // Reaching the last item calls TitleSet with an empty state, which keeps the header state
      // but still shows the tab bar.
      if(Index >= ChatList.Count - 1) { // At bottom of ListView
        TitleSet("", true);
      }
      ItemAppearingIndex = Index;
    }

    /// <summary>
    /// async void, so callers go on at once; ItemAppearingF1 is set before the first await and both
    /// flags clear after the wait.
    /// </summary>
    private async void Delay (int Delay) {
      ItemAppearingF1 = "t";
      await Task.Delay(Delay);
      ItemAppearingF = "f";
      ItemAppearingF1 = "f";
    }

    /// <summary>
    /// App.BackF "0" shows the menu button; any other value shows the back button.
    /// </summary>
    public void BackSet() {
      if(App.BackF == "0") {
        MenuStackLayout.IsVisible = true;
        BackStackLayout.IsVisible = false;
      } else {
        MenuStackLayout.IsVisible = false;
        BackStackLayout.IsVisible = true;
      }
    }

    // ListView is scrolling up or down and the current visible ListViewItem index is changing
    public void TitleSet (string RangeTitleF, bool TabbarF) {
      // The new state is the parameter and the current state is this.RangeTitleF, because the
      // parameter hides the field. Each case animates only the transitions it lists, and any other
      // starting state moves nothing.
      switch(RangeTitleF) {
        case "r": // ListView is scrolling up for ~ 3+ messages
          if(this.RangeTitleF == "o") { // QA
            BlurStackLayout.TranslateTo(0, 0, 100);
            RangeGrid.TranslateTo(0, 0, 100);
          }
          if(this.RangeTitleF == "t") { // Local
            TitleLabel.TranslateTo(0, -200, 100);
            RangeGrid.TranslateTo(0, 0, 100);
          }
          // Only "r" and "t" are saved to RangeTitleF1, never "o", so scrolling back up brings
          // back the last visible header.
          RangeTitleF1 = RangeTitleF;
          break;
        case "t": // Contact title shown
          if(this.RangeTitleF == "o") { // QA
            App.Tabbar(true, TabbarGrid, EntryGrid);
            BlurStackLayout.TranslateTo(0, 0, 100);
            TitleLabel.TranslateTo(0, 0, 100);
          }
          if(this.RangeTitleF == "r") { // Local
            App.Tabbar(true, TabbarGrid, EntryGrid);
            TitleLabel.TranslateTo(0, 0, 100);
            RangeGrid.TranslateTo(0, -200, 100);
          }
          RangeTitleF1 = RangeTitleF;
          break;
        case "o": // ListView is scrolling down for ~ 3+ messages
          if(this.RangeTitleF == "r") { // Local
            App.Tabbar(false, TabbarGrid, EntryGrid);
            BlurStackLayout.TranslateTo(0, -App.HeightTitleTitle, 100);
            RangeGrid.TranslateTo(0, -200, 100);
          }
          if(this.RangeTitleF == "t") { // QA
            App.Tabbar(false, TabbarGrid, EntryGrid);
            BlurStackLayout.TranslateTo(0, -App.HeightTitleTitle, 100);
            TitleLabel.TranslateTo(0, -200, 100);
          }
          break;
      }
      // The tab bar is set only when the state changes or an empty state is passed; for example,
      // TitleSet("o", true) while already "o" leaves it alone.
      if(RangeTitleF != this.RangeTitleF || RangeTitleF == "") App.Tabbar(TabbarF, TabbarGrid, EntryGrid);
      // An empty state never overwrites the stored header state.
      if(RangeTitleF != "") this.RangeTitleF = RangeTitleF;
    }

    /// <summary>
    /// Raises OnPropertyChanged so that bindings against this page (BindingContext = this) refresh
    /// the entry text.
    /// </summary>
    public string SendEntryText {
      get => _SendEntryText;
      set {
        _SendEntryText = value;
        OnPropertyChanged("SendEntryText");
      }
    }
    public string _SendEntryText = "";

    /// <summary>
    /// The range index comes from the ClassId of the tapped StackLayout's first child image,
    /// converted to an int.
    /// </summary>
    private void RangeTapped (object Sender, EventArgs Args) {
      RangeClear();
      Image RangeImage = (Image) ((StackLayout) Sender).Children[0];
      RangeSet(Lib.Lib.ConvertIntString(RangeImage.ClassId));
    }

    /// <summary>
    /// Steps to the next range and wraps 7 to 0. If RangeClear finds no visible marker (-1),
    /// nothing is selected.
    /// </summary>
    private void RangeTapped1 (object Sender, EventArgs Args) {
      int i = RangeClear();
      if(i != -1) {
        i++;
        if(i == 8) i = 0;
        RangeSet(i);
      }
    }

    /// <summary>
    /// Steps to the previous range and wraps 0 to 7.
    /// </summary>
    private void RangeTapped2 (object Sender, EventArgs Args) {
      int i = RangeClear();
      if(i != -1) {
        i--;
        if(i == -1) i = 7;
        RangeSet(i);
      }
    }

    /// <summary>
    /// Always returns -1. Besides hiding all eight markers it sets the range bar color to the app
    /// color.
    /// </summary>
    private int RangeBeg () {
      for(int i = 0; i < 8; i++) {
        VisualElement RangeImage = (Image) ((StackLayout) RangeStackLayout.Children[i]).Children[0];
        RangeImage.IsVisible = false;
        RangeImage.Opacity = 0;
      }
      RangeBoxView.BackgroundColor = App.ColorApp;
      return -1;
    }

    /// <summary>
    /// Hides the first visible marker and returns its index, which works because only one marker is
    /// visible at a time.
    /// </summary>
    private int RangeClear () {
      for(int i = 0; i < 8; i++) {
        VisualElement RangeImage = (Image) ((StackLayout) RangeStackLayout.Children[i]).Children[0];
        if(RangeImage.IsVisible) { // Visible Image
          RangeImage.Opacity = 0;
          RangeImage.IsVisible = false;
          return i;
        }
      }
      return -1;
    }

    /// <summary>
    /// Shows marker i at 0.4 opacity and sets the label, from index 0 = "50 ft" to index 7 = "100
    /// mi".
    /// </summary>
    private void RangeSet (int i) {
      string LabelText = "";
      Range = i;
      VisualElement RangeImage = (Image) ((StackLayout) RangeStackLayout.Children[i]).Children[0];
      RangeImage.IsVisible = true;
      RangeImage.Opacity = 0.4;
      switch(i) {
        case 0: LabelText = "50 ft"; break;
        case 1: LabelText = "100 ft"; break;
        case 2: LabelText = "500 ft"; break;
        case 3: LabelText = "0.25 mi"; break;
        case 4: LabelText = "1 mi"; break;
        case 5: LabelText = "10 mi"; break;
        case 6: LabelText = "50 mi"; break;
        case 7: LabelText = "100 mi"; break;
      }
      RangeLabel.Text = LabelText;
    }

    public void EntryFocused (object Sender, EventArgs Args) {
      // A focused entry is raised 130 above BottomMargin plus 266 more while SendImage is shown;
      // for example, BottomMargin 100 gives -30, or -296 with an image.
      EntryGrid.Margin = new Thickness(EntryGrid.Margin.Left, App.BottomMargin - 130 - (SendImage.IsVisible ? 266:0), EntryGrid.Margin.Right, EntryGrid.Margin.Bottom);
      SendEntry0.HeightRequest = 120;
      // Clears the placeholder so the user starts with an empty box.
      if(SendEntryText == MessageDefault) SendEntryText = "";
      SendButtonStatus("1");
      SendEntry0.Focus();
      IntroSet(false);
    }
    
    public void EntryUnfocused (object Sender, EventArgs Args) {
      // Collapses the entry; the placeholder and disabled send button return only if nothing was
      // typed.
      EntryCompleted1();
      if(SendEntryText == "") {
        SendEntryText = MessageDefault;
        SendButtonStatus("0");
      }
    }

    /// <summary>
    /// Unlike EntryUnfocused, always resets to the placeholder and disables sending, whatever was
    /// typed.
    /// </summary>
    public void EntryCompleted () {
      EntryCompleted1();
      SendEntryText = MessageDefault;
      SendButtonStatus("0");
      SendEntry0.Unfocus();
    }

    public void EntryCompleted1 () {
      EntryGrid.Margin = new Thickness(EntryGrid.Margin.Left, App.BottomMargin - 52 - (SendImage.IsVisible ? 266:0), EntryGrid.Margin.Right, EntryGrid.Margin.Bottom);
      SendEntry0.HeightRequest = 40;
      SendEntry0.Unfocus();
    }
    
    private void SendButtonStatus(string F) {
      if(F == "1") { // 0=NotEnabled, 1=Enabled
        SendButton.Opacity = 1;
        SendButton.IsEnabled = true;
      } else {
        // The disabled state is shown by near-transparency as well as IsEnabled.
        SendButton.Opacity = 0.1;
        SendButton.IsEnabled = false;
      }
    }

    public void IntroButtonClicked (object sender, EventArgs e) {
      AppLib.HapticLight();
      // Saves the intro dismissal separately for each mode, so IntroSet(true) stops showing it for
      // that mode.
      if(App.App0 == "Local") Local.Helpers.Settings.IntroLocal = false;
      else Local.Helpers.Settings.IntroQa = false;
      IntroSet(false);
    }
    
    /// <summary>
    /// Clears the contact and any pending media, flips to the other mode based on the button text,
    /// and asks AppSet to start a session ("s").
    /// </summary>
    public void AppButtonTapped (object sender, EventArgs e) {
      ContactSet("l", "", "", "", 0, 0, 0, "");
      SendMediaEnd();
      if(AppButton.Text.IndexOf("Local") != -1) AppSet("QA", "i", "s");
      else AppSet("Local", "i", "s");
    }
    
    public void AppSet (string App1, string IntroF, string StartF) {
      // The previous mode is kept so that CustomerStart receives both the old and the new mode.
      string App0 = App.App0;
      SessionConversationId = "";
      if(App1 == "Local") {
        App.App0 = "Local";
        AppButton.Text = "Local";
        StartLabel.IsVisible = false;
        LeaveLabel.IsVisible = false;
        PhotoButton.IsVisible = true;
        CameraButton.IsVisible = true;
        SendEntry0.Keyboard = Keyboard.Chat;
        IntroBeg(App1);
        DependencyService.Get<Interface0>().NotificationAlert("1");
      } else {
        App.App0 = "QA";
        AppButton.Text = "QA";
        // QA mode starts with the header collapsed.
        TitleSet("o", true); // Local->QA title set
        StartLabel.IsVisible = false;
        LeaveLabel.IsVisible = false;
        PhotoButton.IsVisible = false;
        CameraButton.IsVisible = false;
        SendEntry0.Keyboard = Keyboard.Text;
        IntroBeg(App1);
        // Local passes "1" and QA passes "0" to NotificationAlert.
        DependencyService.Get<Interface0>().NotificationAlert("0");
      }
      // "i" requests the intro, but IntroSet still shows it only if that mode's intro setting is
      // on.
      if(IntroF == "i") IntroSet(true);
      else IntroSet(false);
      if(StartF == "s") {
        SessionChatId = "";
        CustomerStart(App0, App.App0, true, "n");
      }
      // Resets the entry to the placeholder with sending disabled after every mode switch.
      EntryCompleted();
    }

    /// <summary>
    /// Builds 14 labels from a table whose columns are font size, hex color, bottom margin
    /// (negative values tighten spacing) and text.
    /// </summary>
    public void IntroBeg (string App1) {
      if(App1 == "Local") {
        object[,] Intro = new object[,] {
          { 22, "404040", -5, "Welcome to" },
          { 22, "404040", 12, "Lanberix Local :)" },
          { 32, "00d221", -14, "Message" },
          { 32, "68217A", -14, "People" },
          { 32, "acB500", -14, "Near" },
          { 32, "e51a83", 12, "You" },
          { 22, "404040", -5, "Select a range" },
          { 22, "404040", -5, "and start chatting!" },
          { 22, "404040", -5, "(To ask Lanberix" },
          { 22, "404040", -5, "a question," },
          { 22, "404040", -5, "switch to" },
          { 22, "404040", -5, "Lanberix QA" },
          { 22, "404040", -5, "by tapping" },
          { 22, "404040", -5, "Local above.)" }
        };
        // Clearing first keeps a mode switch from stacking a second set of labels.
        IntroStackLayout1.Children.Clear();
        for(int i = 0; i < 14; i++) {
          Label Label1 = new Label {
            Text = (string) Intro[i, 3],
            FontSize = Convert.ToDouble(Intro[i, 0]),
            TextColor = Color.FromHex((string) Intro[i, 1]),
            FontFamily = Xamarin.Forms.Device.RuntimePlatform == Device.Android ? "Raleway_Light.ttf#Raleway-Light" : "Raleway-Light",
            Margin = new Thickness(0, 0, 0, (int) Intro[i, 2]),
            HorizontalOptions = LayoutOptions.Center
          };
          IntroStackLayout1.Children.Add(Label1);
        }
      } else {
        object[,] Intro = new object[,] {
          { 22, "404040", -5, "Welcome to" },
          { 22, "404040", 12, "Lanberix QA :)" },
          { 32, "00d221", -14, "Ask A" },
          { 32, "68217A", -14, "Question" },
          { 32, "acB500", -14, "Get An" },
          { 32, "e51a83", 12, "Answer" },
          { 22, "404040", -5, "Ask Lanberix" },
          { 22, "404040", -5, "a question now!" },
          { 22, "404040", -5, "(To message" },
          { 22, "404040", -5, "people near you," },
          { 22, "404040", -5, "switch to" },
          { 22, "404040", -5, "Lanberix Local" },
          { 22, "404040", -5, "by tapping" },
          { 22, "404040", -5, "QA above.)" }
        };
        IntroStackLayout1.Children.Clear();
        for(int i = 0; i < 14; i++) {
          Label Label1 = new Label {
            Text = (string) Intro[i, 3],
            FontSize = Convert.ToDouble(Intro[i, 0]),
            TextColor = Color.FromHex((string) Intro[i, 1]),
            FontFamily = Xamarin.Forms.Device.RuntimePlatform == Device.Android ? "Raleway_Light.ttf#Raleway-Light" : "Raleway-Light",
            Margin = new Thickness(0, 0, 0, (int) Intro[i, 2]),
            HorizontalOptions = LayoutOptions.Center
          };
          IntroStackLayout1.Children.Add(Label1);
        }
      }
    }

    /// <summary>
    /// The intro replaces the chat only when On is true and the current mode's intro setting is
    /// still set; otherwise the chat is shown.
    /// </summary>
    public void IntroSet (bool On) {
      if(On) {
        if((App.App0 == "Local" && Local.Helpers.Settings.IntroLocal) || (App.App0 == "QA" && Local.Helpers.Settings.IntroQa)) {
          IntroStackLayout.IsVisible = true;
          ChatStackLayout.IsVisible = false;
          return;
        }
      }
      IntroStackLayout.IsVisible = false;
      ChatStackLayout.IsVisible = true;
    }

    // Called before App.SendFunctions to set the contact variables used to initialize chat session
    public void ContactSet (string LocationContactF, string UserId, string User, string PlaceName, double Latitude, double Longitude, int Range, string Title) {
      // Parameters with the same names as fields hide them, hence this. on those assignments.
      this.LocationContactF = LocationContactF;
      ContactUserId = UserId;
      ContactUser = User;
      ContactTitle = Title;
      this.PlaceName = PlaceName;
      PlaceLatitude = Latitude;
      PlaceLongitude = Longitude;
      PlaceRange = Range;
      // Local shows the contact title (state "t"); QA blanks the title and collapses the header
      // ("o").
      if(App.App0 == "Local") {
        TitleLabel.Text = Title;
        TitleSet("t", true);
      } else {
        TitleLabel.Text = "";
        TitleSet("o", true);
      }
    }

    private void IntroImageTapped (object Sender, EventArgs Args) {
      AppLib.HapticLight();
      IntroSet(false);
    }

    public void MenuButtonClicked (object Sender, EventArgs Args) { Menu.GoMenu(); }

    public void BackButtonClicked (object Sender, EventArgs Args) { Menu.GoBack(); }

  }
}
