/*
 * Provides the Xamarin.Forms list cells for contacts and events, plus the selector that picks a
 * cell template for each event. ContactViewCell rebuilds its layout each time its binding context
 * changes, reading the bound Contact and the mode flags on App.PlacePage0. Its tap handlers
 * recover the Contact from the tapped view's parent and then open a profile, toggle selection,
 * store the notification flag through LiveLib.Set, or confirm an unfollow. EventTemplateSelector
 * hands each Event to MarginViewCell or EventViewCell. EventViewCell sets its new-marker, photo,
 * label text and row heights from the Event, and its taps open profiles, streams or a
 * private-message prompt. Each branch sets every visibility and size it touches because
 * OnBindingContextChanged can run again on the same cell with another item.
 */
using System;
using Local.Helpers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Local
{
    public partial class ContactViewCell : ViewCell
    {
        public ContactViewCell()
        {
            InitializeComponent();
        }
        protected override void OnBindingContextChanged()
        {
              base.OnBindingContextChanged();
              Contact Contact0 = ((Contact)BindingContext);
              // A null context returns before any layout work, so the cell keeps whatever layout
              // the previous item left.
              if (Contact0 == null)
              {
                  return;
              }

              // When ContactPlaceF is "i", the cell collapses to a bare name line: column C2 and
              // rows R1 to R9 go to zero height, photo, initial, menu and notification images are
              // hidden, and the name is not bold.
              if (App.PlacePage0.ContactPlaceF == "i")
              {
                  this.ContactGrid.Padding = new Thickness(0, 5, 0, 0);

                  this.C2.Width = new GridLength(0);

                  this.R1.Height = new GridLength(0);
                  this.R2.Height = new GridLength(0);
                  this.R3.Height = new GridLength(0);
                  this.R4.Height = new GridLength(0);
                  this.R5.Height = new GridLength(0);
                  this.R6.Height = new GridLength(0);
                  this.R7.Height = new GridLength(0);
                  this.R8.Height = new GridLength(0);
                  this.R9.Height = new GridLength(0);

                  this.UserImage.IsVisible = false;
                  this.UserInitial.IsVisible = false;
                  this.UserPhotoStackLayout.IsVisible = false;

                  this.NameLabel.FontAttributes = FontAttributes.None;
                  this.NameMenuImage.IsVisible = false;

                  this.NotificationImage0.IsVisible = false;
                  this.NotificationImage1.IsVisible = false;
              }
              else
              {
                  // Otherwise the full layout applies: C2 is 48 units wide, and each of rows R1 to
                  // R9 is Auto only when its field has content, so empty fields take no space.
                  this.ContactGrid.Padding = new Thickness(0, 10, 0, 10);

                  this.C2.Width = new GridLength(48);

                  // The photo URL is Constants.UrlAwsSettings plus "/" plus the stored path with
                  // "_Large" swapped for "_Small", so "u/abc_Large.jpg" loads "u/abc_Small.jpg".
                  // Without a photo, the placeholder image and initial show instead.
                  if (Contact0.UserPhoto != null && Contact0.UserPhoto != "")
                  {
                      this.UserImage.IsVisible = false;
                      this.UserInitial.IsVisible = false;
                      this.UserPhotoStackLayout.IsVisible = true;
                      this.UserPhotoImage.Source = Constants.UrlAwsSettings + "/" + Contact0.UserPhoto.ToString().Replace("_Large", "_Small");
                  }
                  else
                  {
                      this.UserImage.IsVisible = true;
                      this.UserInitial.IsVisible = true;
                      this.UserPhotoStackLayout.IsVisible = false;
                  }

                  // Row R1 and the online indicator appear only when StatusF is exactly "o".
                  if (Contact0.StatusF == "o")
                  {
                      this.R1.Height = GridLength.Auto;
                      this.OnlineStackLayout.IsVisible = true;
                  }
                  else
                  {
                      this.R1.Height = new GridLength(0);
                      this.OnlineStackLayout.IsVisible = false;
                  }

                  if (string.IsNullOrWhiteSpace(Contact0.FirstLast))
                      this.R2.Height = new GridLength(0);
                  else
                      this.R2.Height = GridLength.Auto;

                  if (string.IsNullOrWhiteSpace(Contact0.Bio))
                      this.R3.Height = new GridLength(0);
                  else
                      this.R3.Height = GridLength.Auto;

                  if (string.IsNullOrWhiteSpace(Contact0.Company))
                      this.R4.Height = new GridLength(0);
                  else
                      this.R4.Height = GridLength.Auto;

                  if (string.IsNullOrWhiteSpace(Contact0.School))
                      this.R5.Height = new GridLength(0);
                  else
                      this.R5.Height = GridLength.Auto;

                  if (string.IsNullOrWhiteSpace(Contact0.Place))
                      this.R6.Height = new GridLength(0);
                  else
                      this.R6.Height = GridLength.Auto;

                  if (string.IsNullOrWhiteSpace(Contact0.Location))
                      this.R7.Height = new GridLength(0);
                  else
                      this.R7.Height = GridLength.Auto;

                  if (string.IsNullOrWhiteSpace(Contact0.UpdateDateS))
                      this.R8.Height = new GridLength(0);
                  else
                      this.R8.Height = GridLength.Auto;

                  // Following counts as empty when blank or the literal "0", so a zero count hides
                  // R9 just as a missing one does.
                  if (string.IsNullOrWhiteSpace(Contact0.Following) || Contact0.Following == "0")
                      this.R9.Height = new GridLength(0);
                  else
                      this.R9.Height = GridLength.Auto;

                  // ContactPlaceF "f" hides the menu image whatever InviteF holds; in other modes
                  // it shows only when InviteF is "i".
                  if (App.PlacePage0.ContactPlaceF == "f")
                      this.NameMenuImage.IsVisible = false;
                  else if (App.PlacePage0.InviteF == "i")
                      this.NameMenuImage.IsVisible = true;
                  else
                      this.NameMenuImage.IsVisible = false;

                  // In "c" mode the first notification image always shows, and the second tracks
                  // the Contact's NotificationF through a binding, so toggling the flag updates it
                  // without rebinding the cell; every other mode hides both.
                  if (App.PlacePage0.ContactPlaceF == "c")
                  {
                      this.NotificationImage0.IsVisible = true;
                      NotificationImage1.SetBinding(Image.IsVisibleProperty, "NotificationF");
                  }
                  else
                  {
                      this.NotificationImage0.IsVisible = false;
                      this.NotificationImage1.IsVisible = false;
                  }
                  // Bold is set explicitly because the "i" branch sets None, and the same cell may
                  // have been laid out in that mode before.
                  this.NameLabel.FontAttributes = FontAttributes.Bold;
              }
        }
        /// <summary>
        /// The three user tap handlers differ only in the sender's type cast. Each reads the
        /// Contact from the sender's Parent, so the tapped view must sit directly in a layout whose
        /// context is the Contact.
        /// </summary>
        void UserImageTapped(object Sender, EventArgs Args)
        {
            AppLib.HapticLight();

            UserTapped(((Contact)((Image)Sender).Parent.BindingContext));
        }
        void UserStackLayoutTapped(object Sender, EventArgs Args)
        {
            AppLib.HapticLight();

            UserTapped(((Contact)((StackLayout)Sender).Parent.BindingContext));
        }
        void UserLabelTapped(object Sender, EventArgs Args)
        {
            AppLib.HapticLight();

            UserTapped(((Contact)((Label)Sender).Parent.BindingContext));
        }
        /// <summary>
        /// Does nothing while the platform service reports action mode. Otherwise it opens the
        /// profile modal only for a nonempty UserId with UserGroupF "u", after calling
        /// AppLib.PushBack with "o".
        /// </summary>
        void UserTapped(Contact Contact0)
        {
            AppLib.HapticLight();

            if (DependencyService.Get<Interface0>().ActionMode())
                return;

            if (Contact0.UserId != null &&
                Contact0.UserId != "" &&
                Contact0.UserGroupF == "u")
            {
                AppLib.PushBack("o");
                Menu.GoProfileModal(Contact0.UserId);
            }
        }
        /// <summary>
        /// Flips SelectF on the bound Contact, then calls the page's Select so it can react to the
        /// new selection state.
        /// </summary>
        public void ContactImageTapped(object sender, EventArgs e)
        {
            AppLib.HapticLight();

            Contact Contact0 = ((Contact)((Image)sender).Parent.BindingContext);

            Contact0.SelectF = !Contact0.SelectF;

            App.PlacePage0.Select();
        }
        /// <summary>
        /// The flag is toggled locally first, then written to the Follow row whose Follow_Id is
        /// this contact, whose User_Id is the current user and whose Type is 'c'. The stored value
        /// is "n" when on and an empty string when off.
        /// </summary>
        public async void NotificationImageTapped(object sender, EventArgs e)
        {
            AppLib.HapticLight();

            Contact Contact0 = ((Contact)((Image)sender).Parent.BindingContext);

            Contact0.NotificationF = !Contact0.NotificationF;

            await LiveLib.Set(
                "Follow",
                "Follow_Id='" + Quote(Contact0.UserId) + "'" +
                " and User_Id='" + Quote(App.UserId) + "'" +
                " and Type='c'",
                "NotificationF|string|" + (Contact0.NotificationF ? "n" : "")
            );
        }
        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted literals of the filter,
        /// and turns null into an empty string; "O'Neil" becomes "O''Neil".
        /// </summary>
        static string Quote(string Value)
        {
            return (Value ?? "").Replace("'", "''");
        }
        /// <summary>
        /// Asks for confirmation using the contact's name; only "Yes" calls the page's Delete with
        /// "c" and the contact's UserId.
        /// </summary>
        public async void Delete(Contact Contact0)
        {
            if (await App.PlacePage0.DisplayAlert("", "Unfollow " + Contact0.Name + "?", "Yes", "No"))
                await App.PlacePage0.Delete("c", Contact0.UserId);
        }
        /// <summary>
        /// Delete is async void and is not awaited, so this handler returns while the confirmation
        /// dialog is still open.
        /// </summary>
        async void NameMenuImageTapped(object Sender, EventArgs Args)
        {
            Contact Contact0 = ((Contact)((Image)Sender).Parent.BindingContext);

            AppLib.HapticLight();

            Delete(Contact0);
        }
    }
    /// <summary>
    /// Builds both templates once in the constructor and reuses them for every item: an Event with
    /// ViewcellF "m" gets MarginViewCell, and any other value gets EventViewCell.
    /// </summary>
    class EventTemplateSelector : DataTemplateSelector
    {
        private readonly DataTemplate EventDataTemplate;
        private readonly DataTemplate MarginDataTemplate;

        public EventTemplateSelector()
        {
            this.EventDataTemplate = new DataTemplate(typeof(EventViewCell));
            this.MarginDataTemplate = new DataTemplate(typeof(MarginViewCell));
        }

        protected override DataTemplate OnSelectTemplate(object Item, BindableObject container)
        {
            if (((Event)Item).ViewcellF == "m")
                return MarginDataTemplate;
            else
                return EventDataTemplate;
        }
    }
    public partial class EventViewCell : ViewCell
    {
        public EventViewCell()
        {
            InitializeComponent();
        }
        protected override void OnBindingContextChanged()
        {
              base.OnBindingContextChanged();
              Event Event0 = (Event)BindingContext;
              if (Event0 == null)
              {
                  return;
              }

              // A red ball marks events created after Settings.EventListGetDate; assigning an
              // empty source clears the marker when the cell shows an older event.
              if (Event0.CreateDateUtc > Settings.EventListGetDate)
                  this.NewImage.Source = "ball_red_36.png";
              else
                  this.NewImage.Source = "";

              if (Event0.UserPhoto != null && Event0.UserPhoto != "")
              {
                  this.UserImage.IsVisible = false;
                  this.UserInitial.IsVisible = false;
                  this.UserPhotoStackLayout.IsVisible = true;
                  string Source = Constants.UrlAwsSettings + "/" + Event0.UserPhoto.ToString().Replace("_Large", "_Small");

                  // The source is reassigned only when it differs from the current one. The
                  // comparison relies on the image source's ToString giving "Uri: " followed by
                  // the URL, so an unchanged photo is not set again.
                  if (this.UserPhotoImage.Source == null || this.UserPhotoImage.Source.ToString() != "Uri: " + Source)
                      this.UserPhotoImage.Source = Source;
              }
              else
              {
                  this.UserImage.IsVisible = true;
                  this.UserInitial.IsVisible = true;
                  this.UserPhotoStackLayout.IsVisible = false;
              }

              // Each event code maps to a fixed label. For "l" and "o", a Count of 1 or less gives
              // the singular, while Count 3 with "l" gives "Sent 3 hearts". An unlisted code
              // leaves the label text from the previous item.
              switch (Event0.EventF)
              {
                  case "f": this.EventLabel.Text = "Is following you"; break;
                  case "h": this.EventLabel.Text = "Purchased hearts"; break;
                  case "j": this.EventLabel.Text = "Joined"; break;
                  case "l":
                      if (Event0.Count <= 1)
                          this.EventLabel.Text = "Sent a heart";
                      else
                          this.EventLabel.Text = "Sent " + Event0.Count.ToString() + " hearts";
                      break;
                  case "m": this.EventLabel.Text = "Started a new stream"; break;
                  case "n": this.EventLabel.Text = "New message"; break;
                  case "o":
                      if (Event0.Count <= 1)
                          this.EventLabel.Text = "Sent a flower";
                      else
                          this.EventLabel.Text = "Sent " + Event0.Count.ToString() + " flowers";
                      break;
                  case "p": this.EventLabel.Text = "Sent a private message to " + Event0.ProfileName; break;
                  case "r": this.EventLabel.Text = "Received a message"; break;
                  case "s": this.EventLabel.Text = "Sent a message"; break;
                  case "t": this.EventLabel.Text = "Received a private message"; break;
                  case "v": this.EventLabel.Text = "Viewed"; break;
            }

            // Row R2 collapses to zero height when the event has no text, so an empty message body
            // takes no space.
            if (string.IsNullOrWhiteSpace(Event0.Text))
                this.R2.Height = new GridLength(0);
            else
                this.R2.Height = GridLength.Auto;
        }
        /// <summary>
        /// The three avatar handlers differ only in the sender's type cast. Each opens the event
        /// user's profile when UserId is nonempty and ignores the tap otherwise.
        /// </summary>
        void UserImageTapped(object Sender, EventArgs Args)
        {
            Event Event0 = ((Event)((Image)Sender).Parent.BindingContext);

            if (Event0.UserId != null && Event0.UserId != "")
            {
                AppLib.PushBack("o");
                Menu.GoProfileModal(Event0.UserId);
            }
        }
        void UserInitialTapped(object Sender, EventArgs Args)
        {
            Event Event0 = ((Event)((Label)Sender).Parent.BindingContext);

            if (Event0.UserId != null && Event0.UserId != "")
            {
                AppLib.PushBack("o");
                Menu.GoProfileModal(Event0.UserId);
            }
        }
        void UserPhotoStackLayoutTapped(object Sender, EventArgs Args)
        {
            Event Event0 = ((Event)((StackLayout)Sender).Parent.BindingContext);

            if (Event0.UserId != null && Event0.UserId != "")
            {
                AppLib.PushBack("o");
                Menu.GoProfileModal(Event0.UserId);
            }
        }
        /// <summary>
        /// An event with a ChatId opens the stream with mode "a", that ChatId and the event's Index
        /// after PushBack "p". Any other event opens the user's profile after PushBack "o", and
        /// this path does not check UserId.
        /// </summary>
        void EventGridTapped(object Sender, EventArgs Args)
        {
            Event Event0 = ((Event)((Grid)Sender).Parent.BindingContext);

            if (Event0.ChatId != null && Event0.ChatId != "")
            {
                AppLib.PushBack("p");
                Menu.GoStream("a", Event0.ChatId, Event0.Index);
            }
            else
            {
                AppLib.PushBack("o");
                Menu.GoProfileModal(Event0.UserId);
            }
        }
        /// <summary>
        /// Only after the user confirms does it call LiveLib.PrivateSend with the event's user id
        /// and name and the current user's id, name and photo; that call is not awaited.
        /// </summary>
        async void EventMenuImageTapped(object Sender, EventArgs Args)
        {
            Image Image0 = (Image)Sender;

            Event Event0 = ((Event)Image0.Parent.BindingContext);

            if (await App.PlacePage0.DisplayAlert("", "Sent private message to " + Event0.UserName + "?", "Yes", "No"))
                LiveLib.PrivateSend(Event0.UserId, Event0.UserName, App.UserId, App.UserName, App.UserPhoto);
        }
    }
}
