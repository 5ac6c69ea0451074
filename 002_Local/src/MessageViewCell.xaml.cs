/*
 * Displays one Message in a list cell and handles taps on it. OnBindingContextChanged reads the
 * bound Message and shows either the uploaded photo or the placeholder image and initial. It
 * collapses grid rows R3 to R6 when their data is empty, sizes the attached image, and adds or
 * removes the block and contact menu items. Tap handlers return early while the platform reports
 * action mode, read the Message back from the tapped view's parent binding context, and pass the
 * work to App pages. LikeSet is shared by binding and by the like tap, so the icon and counts
 * follow the Message fields.
 */
using Plugin.Media;
using System;
using System.IO;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Local
{
    public partial class MessageViewCell : ViewCell
    {
        /// <summary>
        /// Set once a CustomerRate link has been tapped, so App.MainPage0.CustomerRate runs at most
        /// once per binding; each new Message clears it.
        /// </summary>
        private bool CustomerRateF = false;

        public MessageViewCell()
        {
            InitializeComponent();
        }
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var Message0 = (Message)BindingContext;
            // A null context leaves the cell's previous layout untouched.
            if (Message0 == null)
            {
                return;
            }
            CustomerRateF = false;

            if (Message0.UserPhoto != null && Message0.UserPhoto != "")
            {
                UserImage.IsVisible = false;
                UserInitial.IsVisible = false;
                UserPhotoStackLayout.IsVisible = true;
                // The URL joins the settings base with the stored name, with _Large swapped for
                // _Small.
                UserPhotoImage.Source = Constants.UrlAwsSettings + "/" + Message0.UserPhoto.ToString().Replace("_Large", "_Small");
            }
            else
            {
                UserImage.IsVisible = true;
                UserInitial.IsVisible = true;
                UserPhotoStackLayout.IsVisible = false;
            }

            // Row R3 collapses to zero height only when both LinkText and Link are blank; if
            // either is present, the row stays at Auto.
            if (string.IsNullOrWhiteSpace(Message0.LinkText) & (string.IsNullOrWhiteSpace(Message0.Link)))
            {
                R3.Height = new GridLength(0);
            }
            else
            {
                R3.Height = GridLength.Auto;
            }

            if (string.IsNullOrWhiteSpace(Message0.Location))
            {
                R4.Height = new GridLength(0);
            }
            else
            {
                R4.Height = GridLength.Auto;
            }

            // The like row is hidden when App0 is "QA" or NoteF is set, and LikeSet only runs when
            // the row will show.
            if ((App.App0 == "QA") || Message0.NoteF)
            {
                R5.Height = new GridLength(0);
            }
            else
            {
                LikeSet(Message0.LikeF, Message0.CountLike, Message0.CountView);
                R5.Height = GridLength.Auto;
            }

            if (string.IsNullOrWhiteSpace(Message0.Note))
            {
                R6.Height = new GridLength(0);
            }
            else
            {
                R6.Height = GridLength.Auto;
            }

            // An in-memory ImageByte takes priority over a remote ImageFile as the image source.
            if ((Message0.ImageByte != null) || ((Message0.ImageFile != null) && (Message0.ImageFile != "")))
            {
                if (Message0.ImageByte != null)
                {
                    // The factory builds a new MemoryStream each time the source is read, so the
                    // byte array can be loaded more than once.
                    ImageImage.Source = ImageSource.FromStream(() => new MemoryStream(Message0.ImageByte));
                }
                else
                {
                    ImageImage.Source = Constants.UrlAwsFile + "/" + Message0.ImageFile.ToString().Replace("_Large", "_Small");
                }

                double Ws = 0;
                double Hs = 0;
                // Media.FileWidthHeight fills Ws and Hs through ref, and the ratio Wh is taken
                // before clamping, so it stays the true aspect ratio.
                Media.FileWidthHeight(ref Ws, ref Hs, Message0.ImageFile, 1);
                var Wh = Ws / Hs;
                // Both sides are clamped to SizeImageWidthMax, then the longer side drives the
                // other through Wh. For example, 800x400 with a max of 300 gives Wh 2, width 300
                // and height 150; 300x600 with a max of 400 gives Wh 0.5, height 400 and width
                // 200.
                if (Ws > App.MainPage0.SizeImageWidthMax)
                {
                    Ws = App.MainPage0.SizeImageWidthMax;
                }
                if (Hs > App.MainPage0.SizeImageWidthMax)
                {
                    Hs = App.MainPage0.SizeImageWidthMax;
                }
                if (Wh >= 1)
                {
                    ImageImage.WidthRequest = Ws;
                    ImageImage.HeightRequest = ImageImage.WidthRequest * (1 / Wh);
                }
                else
                {
                    ImageImage.HeightRequest = Hs;
                    ImageImage.WidthRequest = ImageImage.HeightRequest * Wh;
                }
                ImageStackLayout.IsVisible = true;
            }
            else
            {
                // Resetting HeightRequest clears the size left by a previously bound Message.
                ImageImage.HeightRequest = 0;
                ImageStackLayout.IsVisible = false;
            }

            // Block and contact actions are offered only when App0 is not "QA", InOut is not "o"
            // and NoteF is false.
            if ((App.App0 == "QA") || (Message0.InOut == "o") || Message0.NoteF)
            {
                // The Contains checks let this run again on the same cell without adding a menu
                // item twice or removing one that is absent.
                if (this.ContextActions.Contains(BlockMenuItem))
                {
                    this.ContextActions.Remove(BlockMenuItem);
                }
                if (this.ContextActions.Contains(ContactMenuItem))
                {
                    this.ContextActions.Remove(ContactMenuItem);
                }

            }
            else
            {
                if (!this.ContextActions.Contains(BlockMenuItem))
                {
                    this.ContextActions.Add(BlockMenuItem);
                }
                if (!this.ContextActions.Contains(ContactMenuItem))
                {
                    this.ContextActions.Add(ContactMenuItem);
                }

            }
        }
        public void ContactClicked(object sender, EventArgs e)
        {
            AppLib.HapticLight();
            // The Message comes from the menu item's CommandParameter, not from the cell's
            // BindingContext, and a blank UserId does nothing.
            var Message0 = (Message)((MenuItem)sender).CommandParameter;
            if ((Message0.UserId != null) && (Message0.UserId != ""))
            {
                App.PlacePage0.AddContact(Message0.UserId);
            }
        }
        public void BlockClicked(object sender, EventArgs e)
        {
            AppLib.HapticLight();
            var Message0 = (Message)((MenuItem)sender).CommandParameter;
            if ((Message0.UserId != null) && (Message0.UserId != ""))
            {
                // After the sender's id and name go to the block list, the main page's
                // LocalChatListRemove runs.
                App.BlockPage0.ListAdd(Message0.UserId, Message0.UserName);
                App.MainPage0.LocalChatListRemove();
            }
        }

        public void PlaceClicked(object sender, EventArgs e)
        {
            AppLib.HapticLight();
            var Message0 = (Message)((MenuItem)sender).CommandParameter;
        }

        private void UserImageTapped(object Sender, EventArgs Args)
        {
            // While the platform reports action mode, taps are ignored.
            if (DependencyService.Get<Interface0>().ActionMode())
            {
                return;
            }
            // This handler and the next two rely on the tapped view's direct parent carrying the
            // Message, so changing the XAML nesting breaks these casts.
            var Message0 = (Message)((Image)Sender).Parent.BindingContext;
            if ((Message0.UserId != null) && (Message0.UserId != ""))
            {
                App.BackF = "o";
                Menu.GoProfileModal(Message0.UserId);
            }
        }

        private void UserLabelTapped(object Sender, EventArgs Args)
        {
            if (DependencyService.Get<Interface0>().ActionMode())
            {
                return;
            }
            var Message0 = (Message)((Label)Sender).Parent.BindingContext;
            if ((Message0.UserId != null) && (Message0.UserId != ""))
            {
                App.BackF = "o";
                Menu.GoProfileModal(Message0.UserId);
            }
        }

        private void UserPhotoStackLayoutTapped(object Sender, EventArgs Args)
        {
            if (DependencyService.Get<Interface0>().ActionMode())
            {
                return;
            }
            var Message0 = (Message)((StackLayout)Sender).Parent.BindingContext;
            if ((Message0.UserId != null) && (Message0.UserId != ""))
            {
                App.BackF = "o";
                Menu.GoProfileModal(Message0.UserId);
            }
        }

        public void LinkLabelTapped(object Sender, EventArgs Args)
        {
            // Links open only when App0 is "QA"; otherwise the tap is ignored even before the
            // action-mode check.
            if (App.App0 != "QA")
            {
                return;
            }
            if (DependencyService.Get<Interface0>().ActionMode())
            {
                return;
            }
            // The label sits two levels below the view that carries the Message, hence
            // Parent.Parent.
            var Link = ((Message)((Label)Sender).Parent.Parent.BindingContext).Link;
            if (string.IsNullOrWhiteSpace(Link))
            {
                return;
            }
            AppLib.HapticLight();
            // The literal "CustomerRate" is handled in the app instead of being opened as a URI,
            // and CustomerRateF blocks repeat calls until the cell is rebound.
            if (Link == "CustomerRate")
            {
                if (CustomerRateF)
                {
                    return;
                }
                CustomerRateF = true;
                App.MainPage0.CustomerRate();
            }
            else
            {
                // new Uri throws UriFormatException for a malformed link, and the empty catch
                // turns such a tap into a no-op.
                try
                {
                    Device.OpenUri(new Uri(Link));
                }
                catch (Exception)
                {
                }
            }
        }

        private void ImageStackLayoutTapped(object Sender, EventArgs Args)
        {
            if (DependencyService.Get<Interface0>().ActionMode())
            {
                return;
            }
            var ImageFile = ((Message)((StackLayout)Sender).Parent.BindingContext).ImageFile;
            if ((ImageFile != null) && (ImageFile != ""))
            {
            }
        }

        private void LikeImageTapped(object Sender, EventArgs Args)
        {
            if (DependencyService.Get<Interface0>().ActionMode())
            {
                return;
            }
            var Message0 = (Message)((Image)Sender).Parent.BindingContext;
            // Toggles the like on the Message in place: liking adds one, and unliking subtracts
            // one but never goes below zero. So LikeF true with CountLike 5 becomes false and 4,
            // and a CountLike of 0 stays 0. The display and the main page are then updated with
            // the new state.
            if ((Message0.MessageId != null) && (Message0.MessageId != ""))
            {
                AppLib.HapticLight();
                if (Message0.LikeF)
                {
                    Message0.LikeF = false;
                    if (Message0.CountLike > 0)
                    {
                        Message0.CountLike -= 1;
                    }
                }
                else
                {
                    Message0.LikeF = true;
                    Message0.CountLike += 1;
                }
                LikeSet(Message0.LikeF, Message0.CountLike, Message0.CountView);
                App.MainPage0.LikeSet(Message0.UserId, Message0.ChatId, Message0.MessageId, Message0.Text, "Count_Like", Message0.LikeF);
            }
        }

        /// <summary>
        /// Picks the icon for the liked state and writes both counts through Lib.Lib.StrK; it is
        /// called on binding and on every like tap.
        /// </summary>
        private void LikeSet(bool LikeF, int CountLike, int CountView)
        {
            if (LikeF)
            {
                LikeImage.Source = "like_pink1_64.png";
            }
            else
            {
                LikeImage.Source = "like_gray_64.png";
            }
            LikeLabel.Text = Lib.Lib.StrK(CountLike);
            ViewLabel.Text = Lib.Lib.StrK(CountView);
        }
    }
}
