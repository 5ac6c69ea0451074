/*
 * Shows an editor for description text and hands the result back, either through the caller's
 * TaskCompletionSource or through AppLib.ReturnString0 followed by Menu.GoBack. Callers set the
 * page up with Beg, which stores the chat id, starting text, send flag and completion source, then
 * focuses the editor. Leaving by the back button or send label first screens the text for
 * hashtags, emoji and heart requests, showing an alert for the first problem found. On iOS,
 * AppLib.KeyboardRendererF is switched off while the page is in use and back on when it is left.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;



namespace Local
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EditPage : ContentPage
	{
		/// <summary>
		/// Set to true on the first appearance and never reset by this page.
		/// </summary>
		public bool OnAppearingF = false;
	    string ChatId;
	    string SendF;
	    TaskCompletionSource<string[]> Tcs0;

	    public EditPage()
		{
			InitializeComponent ();
		}



	    public void Beg(string ChatId, string Text, string SendF, TaskCompletionSource<string[]> Tcs0)
	    {
	        this.ChatId = ChatId;
	        this.SendF = SendF;
	        this.Tcs0 = Tcs0;
	        Editor.Text = Text;

	        // Only the "s" mode shows the send label.
	        if (this.SendF != "s")
	        {
	            SendLabel.IsVisible = false;
	        }


	        if (Device.RuntimePlatform == "iOS")
	        {
	            AppLib.KeyboardRendererF = false;
	        }
            
	        Focus1();
	    }


	    async void Focus1()
	    {
	        // The 100 ms wait runs off the main thread, and the focus call is posted back to it
	        // because controls must be touched there.
	        await Task.Run(async () =>
	        {
	            await Task.Delay((100));
	            Device.BeginInvokeOnMainThread(() =>
	            {
	                Editor.Focus();
	            });
	        });
	    }




		protected override void OnAppearing()
		{
		    OnAppearing1();
		}
	    public void OnAppearing1()
	    {
		    base.OnAppearing();

            // -1 means no inset; safe area insets are read only on iOS 11 or later.
            double topInset = -1;
            if ((Device.RuntimePlatform == Device.iOS) && (Lib.Lib.VersionCompare(DeviceInfo.VersionString, "11.0") >= 0))
		    {
		        topInset = this.On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets().Top;
            }

            App.PageOnAppearing(this, topInset, null, null, null, null, null, null);

            if (!OnAppearingF)
		    {
		        OnAppearingF = true;
		    }
	    }

        protected override void OnDisappearing()
	    {
	        base.OnDisappearing();

	        if (Device.RuntimePlatform == "iOS")
	        {
	            AppLib.KeyboardRendererF = true;
	        }
	    }

        void CloseButtonClicked(object sender, EventArgs e)
	    {

	        if (Device.RuntimePlatform == "iOS")
	        {
	            AppLib.KeyboardRendererF = true;
	        }

	        Editor.Unfocus();
	        DependencyService.Get<Interface0>().KeyboardHide();

	        // Cancelling clears ReturnString0; with a completion source, the caller instead
	        // receives a one-element array holding an empty string.
	        AppLib.ReturnString0 = null;
	        if (Tcs0 != null)
	        {
	            Tcs0.TrySetResult(new[] { "" });
	        }
	        else
	        {
	            Menu.GoBack();
	        }
        }

	    void BackButtonClicked(object sender, EventArgs e)
	    {
	        // In send mode the back button discards the text, so the checks below see an empty
	        // string and the caller gets "".
	        if (SendF == "s")
	        {
	            Editor.Text = "";
	        }

	        BackButtonClicked1();

        }

	    async void BackButtonClicked1()
	    {
	        if (Editor.Text.IndexOf("#") != -1)
	        {
	            // Choosing "Go to hashtags" pops the modal and opens menu 14, while choosing OK
	            // carries on to the other checks.
	            if (await HashtagAlert())
	            {
	                App.Menu0.Detail.Navigation.PopModalAsync();
	                Menu.Go(14);
                    return;
	            }
	        }
            // True means an alert was shown, so the page stays open for editing.
            if (await DescriptionChk(Editor.Text))
            {
                return;
            }

            if (Device.RuntimePlatform == "iOS")
            {
                AppLib.KeyboardRendererF = true;
            }

            Editor.Unfocus();
            DependencyService.Get<Interface0>().KeyboardHide();

            if (Tcs0 != null)
            {
                Tcs0.TrySetResult(new[] { Editor.Text });
            }
            else
            {
                AppLib.ReturnString0 = Editor.Text;
                Menu.GoBack();
            }

        }



	    void SendLabelTapped(object Sender, EventArgs Args)
	    {
	        BackButtonClicked1();
        }


	    public async Task<bool> DescriptionChk(String Str)
	    {


	        // Emoji are checked before hearts, so text with both shows only the emoji alert.
	        if (Lib.Lib.MiscTransSearchEmoji(Str))
	        {
	            await EmojiAlert();
	            return true;
	        }
	        if (Lib.Lib.MiscTransSearchHeart(Str))
	        {
	            await HeartAlert();
	            return true;
	        }
            return false;
        }


	    async Task<bool> HashtagAlert()
	    {
	        return await DisplayAlert("Please select public hashtags rather than including them in the description.", "Go to hashtags");
	    }

	    async Task EmojiAlert()
	    {
	        await DisplayAlert("Please do not include emoji's in the description.", null);
	    }

	    async Task HeartAlert()
	    {
	        await DisplayAlert("Please do not ask for hearts in the description.", null);
	    }

	    /// <summary>
	    /// Wraps the page's alert with an empty title and "OK" as cancel, returning true only when
	    /// the Button choice is tapped.
	    /// </summary>
	    async Task<bool> DisplayAlert(string Message, string Button)
	    {
	        return await DisplayAlert("", Message, Button, "OK");
	    }


	}

}
