/*
 * Shows one tip in a list cell, fetched from LiveLib each time a non-null Note is bound, and takes
 * its colors from that Note. TipGet stores the tip's TypeF, Link and MenuId in fields that the tap
 * handlers read later. Grid rows R1 to R3 are sized so that missing parts take no space. A tip of
 * type "r" shows seven star images; tapping one fills the stars up to it and then opens a store
 * page or offers a comment form. Tapping the link or the rate grid runs one action chosen from the
 * tip's type, link or menu id.
 */
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace Local
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TipViewCell : Xamarin.Forms.ViewCell
    {
        /// <summary>
        /// These defaults stay until TipGet finds a tip; LinkLabelTapped1 treats MenuId "0" as no
        /// menu target.
        /// </summary>
        string Link = "";
        string MenuId = "0";
        string TypeF = "i";

        public TipViewCell()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // The cast throws if the binding context is not a Note; a null context leaves the cell
            // as it is.
            var Note0 = (Note)BindingContext;
            if (Note0 == null)
            {
                return;
            }
            // TipGet has to run before the checks below, because they read the labels and TypeF
            // that it sets. height becomes the fallback height of R3: 20 when the text or star row
            // shows, otherwise 0.
            int height = 0;

            // Get tip
            TipGet();

            // Background color
            if (!string.IsNullOrEmpty(Note0.Background))
            {
                TipStackLayout.BackgroundColor = Xamarin.Forms.Color.FromHex(Note0.Background);
            }

            // Title color
            if (!string.IsNullOrEmpty(Note0.Misc))
            {
                TitleLabel.BackgroundColor = Xamarin.Forms.Color.FromHex(Note0.Misc);
            }

            // Text
            if (string.IsNullOrEmpty(TextLabel.Text))
            {
                // A zero GridLength collapses the text row when the tip has no text.
                R1.Height = new Xamarin.Forms.GridLength(0.0);
            }
            else
            {
                R1.Height = Xamarin.Forms.GridLength.Auto;
                height = 20;
            }

            // Rate
            if (TypeF == "r")
            {
                R2.Height = Xamarin.Forms.GridLength.Auto;
                StarStackLayout.IsVisible = true;
                height = 20;
            }
            else
            {
                R2.Height = new Xamarin.Forms.GridLength(0.0);
                StarStackLayout.IsVisible = false;
            }

            // LinkLabel
            if (string.IsNullOrEmpty(LinkLabel.Text))
            {
                // With no link text, R3 keeps a fixed gap after a visible row. For example, text
                // present and type "i" gives 20, while empty text and type "i" gives 0, which
                // collapses it.
                R3.Height = new Xamarin.Forms.GridLength(height);
            }
            else
            {
                R3.Height = Xamarin.Forms.GridLength.Auto;
            }
        }

        public void TipGet()
        {
            var Tip0 = LiveLib.TipGetOne();
            // If no tip comes back, the labels and fields keep their earlier values, which are the
            // defaults on first use.
            if (Tip0 == null) return;
            TypeF = Tip0.TypeF;
            TitleLabel.Text = Tip0.Title;
            TextLabel.Text = Tip0.Text;
            LinkLabel.Text = Tip0.LinkText;
            Link = Tip0.Link;
            MenuId = Tip0.MenuId;
        }

        public void StarImage0Tapped(object Sender, System.EventArgs e)
        {
            StarImageTapped(0);
        }

        public void StarImage1Tapped(object Sender, System.EventArgs e)
        {
            StarImageTapped(1);
        }

        public void StarImage2Tapped(object Sender, System.EventArgs e)
        {
            StarImageTapped(2);
        }

        public void StarImage3Tapped(object Sender, System.EventArgs e)
        {
            StarImageTapped(3);
        }

        public void StarImage4Tapped(object Sender, System.EventArgs e)
        {
            StarImageTapped(4);
        }

        public void StarImage5Tapped(object Sender, System.EventArgs e)
        {
            StarImageTapped(5);
        }

        public void StarImage6Tapped(object Sender, System.EventArgs e)
        {
            StarImageTapped(6);
        }

        public async void StarImageTapped(int I)
        {
            AppLib.HapticLight();

            // Stars
            Select(StarImage0, true, 0);
            Select(StarImage1, I > 0, 1);
            Select(StarImage2, I > 1, 2);
            Select(StarImage3, I > 2, 3);
            Select(StarImage4, I > 3, 4);
            Select(StarImage5, I > 4, 5);
            Select(StarImage6, I > 5, 6);
            if (I > 4)
            {
                // Version 5+, Thanks!
                if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS)
                {
                    AppLib.OpenUri(App.UrlApple);
                }
                else
                {
                    AppLib.OpenUri(App.UrlGoogle);
                }
            }
            else
            {
                // Version 1-4, Dissatisfied
                if (await App.NotePage0.DisplayAlert("", "Send a comment or suggestion?", "Yes", "No")) Menu.Go(15);
            }
        }

        /// <summary>
        /// An unfilled star at index 6 gets the happy image and the others get the circle.
        /// </summary>
        public void Select(Xamarin.Forms.Image Image0, bool SelectF, int I)
        {
            if (SelectF)
            {
                Image0.Source = "ball_white_96.png";
            }
            else
            {
                if (I == 6)
                {
                    Image0.Source = "happy_white_96.png";
                }
                else
                {
                    Image0.Source = "circle_white_96.png";
                }
            }
        }

        public void RateGridTapped(object Sender, System.EventArgs Args)
        {
            LinkLabelTapped1();
        }

        public void LinkLabelTapped(object Sender, System.EventArgs Args)
        {
            LinkLabelTapped1();
        }

        public void LinkLabelTapped1()
        {
            // In action mode, taps do nothing, not even the haptic.
            if (Xamarin.Forms.DependencyService.Get<Interface0>().ActionMode()) return;
            AppLib.HapticLight();
            // Precedence runs from type "s", to a non-empty link, to a menu id other than "0".
            if (TypeF == "s")
            {
                // Open settings
                Xamarin.Forms.DependencyService.Get<Interface0>().GoSettings();
            }
            else if (!string.IsNullOrEmpty(Link))
            {
                // Open link
                AppLib.OpenUri(Link);
            }
            else if (!string.IsNullOrEmpty(MenuId) && (MenuId != "0"))
            {
                // Go
                var MenuId0 = System.Convert.ToInt32(MenuId);
                // Convert.ToInt32 throws if MenuId is not a decimal integer.
                Menu.Go(MenuId0);
            }
        }
    }
}
