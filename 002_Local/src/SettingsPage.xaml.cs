/*
 * Runs the settings screen. It loads the user's row into App.SettingsA, fills the form from it,
 * and writes edited values back into the same array before sending the whole array to the REST
 * service. Each row keeps its value in column 3. Leaving by Close or Back goes through
 * CloseButtonClicked1, then the emoji check, then CloseButtonClicked2 and SettingsSet, and
 * navigation happens only after a successful save. Picking or clearing a photo, redeeming and
 * phone verification each change specific rows and then save or refresh their button state.
 * App.SettingsA and App.ProfilePage0 are shared with other pages, and
 * ProfilePage0.ProfileLib0.ListF is reset whenever images change or a save runs.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Plugin.InAppBilling;
using Plugin.Media;
using Plugin.Media.Abstractions;
using RestService;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace Local
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPage : ContentPage
    {
        /// <summary>
        /// Guards the one-time setup in OnAppearing; it is set on the first appearance and never
        /// reset in this page.
        /// </summary>
        public bool OnAppearingF;
        public string UserId;
        /// <summary>
        /// Built in the constructor; every later BackSet, TitleSet and TabSet call on this page
        /// goes through this instance.
        /// </summary>
        public PageLib PageLib0;

        /// <summary>
        /// Shown by VerifyTapped when either the net-hearts check (row 27 below 10) or the
        /// three-day install-date check fails.
        /// </summary>
        public string VerifyMessage = "You must have at least 10 hearts and your account must be at least 3 days old to verify your phone number.";

        /// <summary>
        /// Slot 0 holds the file picked for row 18 and ProfileImage0, slot 1 the file for row 19
        /// and ProfileImage1; the stream lambdas read MediaFile0[i] each time a stream is
        /// requested.
        /// </summary>
        private MediaFile[] MediaFile0 = new MediaFile[2];
        
        public SettingsPage()
        {
            // Must run first, because the named layouts and labels passed to PageLib below are
            // created by it.
            InitializeComponent();

            PageLib0 = new PageLib(null, null, MenuStackLayout, CloseStackLayout, BackStackLayout, BlurStackLayout, TabGrid, null, TabLabel0, TabBoxView0, null, null, null, null, null, null, TabStackLayout,
                300, BlurStackLayout, App.HeightTitleTab, null, 0);
            PageLib0.BackSet();

            // Selects tab "0" and makes ProfileStackLayout visible before the page is first shown.
            TabSettingsSet();

            // XAML bindings resolve against this page's own public members.
            BindingContext = this;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            
            // BackSet and TitleSet run on every appearance, unlike the guarded block below, which
            // runs once.
            PageLib0.BackSet();
            PageLib0.TitleSet("t");

            if (!OnAppearingF)
            {
                OnAppearingF = true;
                
                // Passes the iOS safe-area top inset when running on iOS 11.0 or later
                // (VersionCompare result of zero or above); on other platforms or versions it
                // passes -1.
                App.PageOnAppearing(this, Device.RuntimePlatform == Device.iOS && Lib.Lib.VersionCompare(DeviceInfo.VersionString, "11.0") >= 0 ? On<iOS>().SafeAreaInsets().Top : -1);
				// Blur height is App.Top plus navbar plus tab height, e.g. 44 + 50 + 40 = 134; row
				// 21 is the header style that also drives HeaderStyle.SelectedIndex, and the
				// negative top margin below pulls the layer up by App.Top.
				AppLib.BlurStackLayoutAdd(BlurStackLayout, (int)App.Top + App.HeightTitleNavbar + App.HeightTitleTab, (string)App.SettingsA[21, 3]);
                BlurStackLayout.Margin = new Thickness(0, -App.Top, 0, 0);
            }
            
            // Runs on every appearance because the first image row can change while the page is
            // away.
            ListViewMargin();
        }

        private void ListViewMargin()
        {
            // Hides PickLabel once row 18 holds an image name; this method never makes it visible
            // again.
            if ((string)App.SettingsA[18, 3] != "")
            {
                PickLabel.IsVisible = false;
            }
            
            // Pulls the profile layout up by the same header height used for the blur layer, so
            // content starts under the header.
            ProfileStackLayout.Margin = new Thickness(0, -((int)App.Top + App.HeightTitleNavbar + App.HeightTitleTab), 0, 0);
        }


        /// <summary>
        /// async void, so callers cannot await it; the form is filled only after SettingsGet
        /// completes, so the fields show the freshly loaded row.
        /// </summary>
        public async void Beg()
        {
            await SettingsGet(App.UserId);
            
            // User name and password come from locally stored settings, not from rows 0 and 1 of
            // SettingsA.
            User0.Text = Local.Helpers.Settings.User0;
            Password.Text = Local.Helpers.Settings.Password;
            FirstName.Text = (string)App.SettingsA[2, 3];
            LastName.Text = (string)App.SettingsA[3, 3];
            Phone.Text = (string)App.SettingsA[4, 3];
            Email.Text = (string)App.SettingsA[5, 3];
            Paypal.Text = (string)App.SettingsA[30, 3];
            // Toggles are stored as "1" for on; any other value, including empty, shows as off.
            Notch.IsToggled = (string)App.SettingsA[6, 3] == "1";
            Company.Text = (string)App.SettingsA[12, 3];
            School.Text = (string)App.SettingsA[13, 3];
            City.Text = (string)App.SettingsA[14, 3];
            State.Text = (string)App.SettingsA[15, 3];
            Country.Text = (string)App.SettingsA[16, 3];
            Bio.Text = (string)App.SettingsA[17, 3];
            
            // Style rows hold index strings; ConvertIntString parses them here, and
            // CloseButtonClicked1 writes them back with SelectedIndex.ToString().
            HeaderStyle.SelectedIndex = Lib.Lib.ConvertIntString((string)App.SettingsA[21, 3]);
            FooterStyle.SelectedIndex = Lib.Lib.ConvertIntString((string)App.SettingsA[22, 3]);
            FooterHide.IsToggled = (string)App.SettingsA[23, 3] == "1";

            // Rows 24 to 28 are parsed to int and passed to StrComma for display; BuyTapped
            // updates rows 25 and 27 the same way.
            CountHeartReceive.Text = Lib.Lib.StrComma(Lib.Lib.ConvertIntString((string)App.SettingsA[24, 3]));
            CountHeartBuy.Text = Lib.Lib.StrComma(Lib.Lib.ConvertIntString((string)App.SettingsA[25, 3]));
            CountHeartSell.Text = Lib.Lib.StrComma(Lib.Lib.ConvertIntString((string)App.SettingsA[26, 3]));
            CountHeartNet.Text = Lib.Lib.StrComma(Lib.Lib.ConvertIntString((string)App.SettingsA[27, 3]));
            CountHeartSend.Text = Lib.Lib.StrComma(Lib.Lib.ConvertIntString((string)App.SettingsA[28, 3]));
            InviteId.Text = App.UserId;
            
            // An empty or whitespace name shows the add icon and clears the preview; otherwise the
            // clear icon is shown and the image loads from UrlAwsSettings plus "/" plus the stored
            // name.
            if (string.IsNullOrWhiteSpace((string)App.SettingsA[18, 3]))
            {
                PickImage.Source = "add_black_96.png";
                ProfileImage0.Source = "";
            }
            else
            {
                PickImage.Source = "clear_black_96.png";
                var Url = Constants.UrlAwsSettings + "/" + (string)App.SettingsA[18, 3];
                // UriImageSource.ToString yields "Uri: " followed by the URI, so the source is
                // reassigned only when the name changed, and a repeated Beg does not reload an
                // unchanged image.
                if (ProfileImage0.Source == null || ProfileImage0.Source.ToString() != "Uri: " + Url)
                {
	                ProfileImage0.Source = Url;
                }
            }

            if (string.IsNullOrWhiteSpace((string)App.SettingsA[19, 3]))
            {
                PickImage1.Source = "add_black_96.png";
                ProfileImage1.Source = "";
            }
            else
            {
                PickImage1.Source = "clear_black_96.png";
                var Url = Constants.UrlAwsSettings + "/" + (string)App.SettingsA[19, 3];
                if (ProfileImage1.Source == null || ProfileImage1.Source.ToString() != "Uri: " + Url)
                {
	                ProfileImage1.Source = Url;
                }
            }
            
            // Refreshes the redeem, verify and copy buttons; the copy button is always reset to
            // "Copy" here.
            HeartSellSet();
			VerifySet();
			CopySet(false);
		}

        private void HeartSellSet()
        {
            // "s" in row 29 means redeeming is on; any other value counts as off.
            if ((string)App.SettingsA[29, 3] == "s")
            {
                SellFrame.BackgroundColor = Color.FromHex("ff9900");
                SellLabel.Text = AppLib.StrLabel("Redeem On");
            }
            else
            {
                SellFrame.BackgroundColor = App.ColorButtonGrayMedium;
                SellLabel.Text = AppLib.StrLabel("Tap to Redeem");
            }
        }

        private void VerifySet()
        {
            // "v" in row 31 means the phone is verified; the Phone entry is then locked so the
            // verified number cannot be edited here.
            if ((string)App.SettingsA[31, 3] == "v")
            {
                VerifyFrame.BackgroundColor = App.ColorGreen;
                VerifyLabel.Text = AppLib.StrLabel("Verified");
                Phone.IsEnabled = false;
            }
            else
            {
                VerifyFrame.BackgroundColor = Color.FromHex("ff9900");
                VerifyLabel.Text = AppLib.StrLabel("Verify");
                Phone.IsEnabled = true;
            }
        }

        /// <summary>
        /// Passes App.SettingsA to AppLib.Get with the Users table and a User_Id filter; Beg reads
        /// the results from App.SettingsA afterwards, and the returned true is constant.
        /// </summary>
        public async Task<bool> SettingsGet(string UserId)
        {
	        await AppLib.Get(App.SettingsA, "Users", $"User_Id='{UserId}'");
			return true;
        }

		void MenuButtonClicked(object sender, EventArgs e)
		{
            Menu.GoMenu();
		}

		async void CloseButtonClicked(object sender, EventArgs e)
		{
            // The modal is popped and the menu goes to item 0 only when saving succeeded; on
            // failure an alert has already been shown and the user stays on the page.
            if (await CloseButtonClicked1())
            {
                App.Menu0.Detail.Navigation.PopModalAsync();
				Menu.Go(0);
            }
		}

		async void BackButtonClicked(object sender, EventArgs e)
		{
            if (await CloseButtonClicked1())
            {
                Menu.GoBack();
            }
		}

        async Task<bool> CloseButtonClicked1()
        {
            AppLib.HapticLight();

            // Form values are copied into App globals and SettingsA before the emoji check, so
            // they stay in SettingsA even when that check fails.
            App.UserName = User0.Text;
            App.Password = Password.Text;
            App.Company = LiveLib.UserCompany(Company.Text, School.Text, City.Text, State.Text, Country.Text);

            App.SettingsA[0, 3] = User0.Text;
            App.SettingsA[1, 3] = Password.Text;
            App.SettingsA[2, 3] = FirstName.Text;
            App.SettingsA[3, 3] = LastName.Text;
            // The phone is stored digits-only; VerifyTapped and PhoneVerify2 apply the same
            // transform.
            App.SettingsA[4, 3] = Lib.Lib.MiscTransRemoveNondigit(Phone.Text);
            App.SettingsA[5, 3] = Email.Text;
			App.SettingsA[30, 3] = Paypal.Text;
            // Toggles are written back as "1" or an empty string, matching how Beg reads them.
            App.SettingsA[6, 3] = Notch.IsToggled ? "1" : "";
            App.SettingsA[12, 3] = Company.Text;
            App.SettingsA[13, 3] = School.Text;
            App.SettingsA[14, 3] = City.Text;
            App.SettingsA[15, 3] = State.Text;
            App.SettingsA[16, 3] = Country.Text;
            App.SettingsA[17, 3] = Bio.Text;
            App.SettingsA[21, 3] = HeaderStyle.SelectedIndex.ToString();
            App.SettingsA[22, 3] = FooterStyle.SelectedIndex.ToString();
            App.SettingsA[23, 3] = FooterHide.IsToggled ? "1" : "";

			// Scans the whole SettingsA array; on a hit the alert is started without awaiting and
			// false stops navigation, so the stored credentials below are updated only for
			// emoji-free input.
			if (Lib.Lib.MiscTransSearchEmojiA(App.SettingsA))
			{
				EmojiAlert();
				return false;
            }

            Local.Helpers.Settings.User0 = User0.Text;
            Local.Helpers.Settings.Password = Password.Text;
            return await CloseButtonClicked2();
        }

		/// <summary>
		/// async void so the caller can return false at once while the alert is still showing.
		/// </summary>
		private async void EmojiAlert()
		{
			await DisplayAlert("", "Please do not include emoji's.", "OK");
		}

		async Task<bool> CloseButtonClicked2()
        {
			// The new array is replaced by SettingsSet's result; success is the string "True" in
			// element 0, and element 1 holds the message shown otherwise.
			var Return = new string[2];
			Return = await SettingsSet(App.UserId);
			if (Return[0] != "True")
			{
				await DisplayAlert("", Return[1], "OK");
				return false;
			}

			return true;
		}

		void PickButtonClicked(object sender, EventArgs e)
        {
            AppLib.HapticLight();
            // One button both picks and clears: it picks when row 18 is empty and clears
            // otherwise, matching the add or clear icon set in Beg.
            if ((string)App.SettingsA[18, 3] == "")
            {
                PickButtonClicked1(0);
            }
            else
            {
                ClearButtonClicked1(0);
            }
        }

        void PickButton1Clicked(object sender, EventArgs e)
        {
            AppLib.HapticLight();
            if ((string)App.SettingsA[19, 3] == "")
            {
                PickButtonClicked1(1);
            }
            else
            {
                ClearButtonClicked1(1);
            }
        }

        /// <summary>
        /// i selects the slot: 0 uses row 18, ProfileImage0 and FileGet with 0 and
        /// App.SizeImageWidthSmall; 1 uses row 19, ProfileImage1, App.UserPhoto and the large and
        /// small user-photo widths.
        /// </summary>
        async void PickButtonClicked1(int i)
        {
            var Media0 = new Media();
            
            try
            {
                // A null result ends the method with nothing changed, as when no photo is chosen.
                MediaFile0[i] = await Media0.PickPhoto();
                if (MediaFile0[i] != null)
                {
                    string FileName;
                    if (i == 0)
                    {
	                    // Previews on this page and on ProfilePage0 are fed from the local file
	                    // through stream factories, so they show before the upload completes.
	                    ProfileImage0.Source = ImageSource.FromStream(() => { return MediaFile0[i].GetStream(); });
	                    App.ProfilePage0.ProfileImage0.Source = ImageSource.FromStream(() => { return MediaFile0[i].GetStream(); });
                        FileName = Media.FileGet(MediaFile0[i], 0, App.SizeImageWidthSmall);
                    }
                    else
                    {
	                    ProfileImage1.Source = ImageSource.FromStream(() => { return MediaFile0[i].GetStream(); });
	                    App.ProfilePage0.ProfileImage1.Source = ImageSource.FromStream(() => { return MediaFile0[i].GetStream(); });
                        FileName = Media.FileGet(MediaFile0[i], App.SizeUserPhotoWidthLarge, App.SizeUserPhotoWidthSmall);
                    }

                    // The file name is stored before uploading; if the upload fails, the row, the
                    // icon and, for slot 1, App.UserPhoto are set back to empty.
                    if (i == 0)
                    {
                        App.SettingsA[18, 3] = FileName;
                        PickImage.Source = "clear_black_96.png";
                    }
                    else
                    {
                        App.SettingsA[19, 3] = FileName;
                        PickImage1.Source = "clear_black_96.png";

                        App.UserPhoto = FileName;
                    }

                    var Return = await Media0.UploadFileAll("settings", FileName);
                    if (!Return)
                    {
                        await DisplayAlert("", "Could not upload image.", "OK");

                        if (i == 0)
                        {
                            App.SettingsA[18, 3] = "";
                            PickImage.Source = "add_black_96.png";
                        }
                        else
                        {
                            App.SettingsA[19, 3] = "";
                            PickImage1.Source = "add_black_96.png";

                            App.UserPhoto = "";
                        }
                    }

                    // Re-evaluates PickLabel visibility, which depends on row 18.
                    ListViewMargin();

					App.ProfilePage0.ProfileLib0.ListF = null;
					// The save result is not checked here; any exception from picking, uploading
					// or saving ends the method silently through the empty catch.
					await SettingsSet(App.UserId);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears only the stored name, the preview, the icon and App.UserPhoto for slot 1, then
        /// saves the row; no file is deleted in this method.
        /// </summary>
        async void ClearButtonClicked1(int i)
        {
            AppLib.HapticLight();
            
            try
            {
                if (i == 0)
                {
                    App.SettingsA[18, 3] = "";
                    ProfileImage0.Source = "";
                    PickImage.Source = "add_black_96.png";
                }
                else
                {
                    App.SettingsA[19, 3] = "";
                    ProfileImage1.Source = "";
                    PickImage1.Source = "add_black_96.png";
                    
                    App.UserPhoto = "";
                }

                ListViewMargin();

				App.ProfilePage0.ProfileLib0.ListF = null;
                await SettingsSet(App.UserId);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Public so code outside the page can switch back to the settings tab.
        /// </summary>
        public void TabSettingsSet()
        {
            PageLib0.TabSet("0");
            
            ProfileStackLayout.IsVisible = true;
        }

        private void TabSettingsTapped(Object Sender, EventArgs Args)
        {
			AppLib.HapticLight();
            TabSettingsSet();
        }

        /// <summary>
        /// Starts as a failure with a default message; only a non-empty server reply whose first
        /// element is "True" turns it into success, and a reply with any other first element
        /// supplies its second element as the message.
        /// </summary>
        public async Task<string[]> SettingsSet(string UserId)
        {
            var Return = new string[2];
            Return[0] = "False";
            Return[1] = "Settings were not saved";

			// Reset before the request, so it happens whether or not the save succeeds.
			App.ProfilePage0.ProfileLib0.ListF = null;
			
			try
            {
                var RestService0 = new RestService.RestService(Constants.UrlRest);
                // Sent as a GET query carrying the method key, the user id, the URL-encoded user
                // name, password and email, and the whole SettingsA array serialized by
                // StrListColTypVal; a null or empty reply or an exception leaves the default
                // failure.
                var Return1 = await RestService0.Get("AppServiceSettingsSet", $"Key={App.KeyMethod}&UserId={UserId}&User0={WebUtility.UrlEncode(User0.Text)}&Password={WebUtility.UrlEncode(Password.Text)}&Email={WebUtility.UrlEncode(Email.Text)}&Table=Users&Query=User_Id='" + UserId + "'&Data=" + Lib.Lib.StrListColTypVal(App.SettingsA));
                if (Return1 != null && Return1.Count > 0)
                {
                    if (Return1[0] == "True")
                    {
                        Return[0] = "True";
                    }
                    else
                    {
                        Return[1] = Return1[1];
                    }
                }
            }
            catch
            {
            }

            return Return;
        }

        async void BuyTapped(Object Sender, EventArgs Args)
        {
            AppLib.HapticLight();
            
            // PurchaseInput returns -1 when nothing is bought; otherwise the hearts are added to
            // the bought row 25 and the net row 27, e.g. 5 and 12 plus 10 become 15 and 22.
            // Neither is saved here.
            var Hearts = await Purchase.PurchaseInput(App.SettingsPage0);
            if (Hearts != -1)
            {
                App.SettingsA[25, 3] = (Lib.Lib.ConvertIntString((string)App.SettingsA[25, 3]) + Hearts).ToString();
                CountHeartBuy.Text = Lib.Lib.StrComma(Lib.Lib.ConvertIntString((string)App.SettingsA[25, 3]));
                App.SettingsA[27, 3] = (Lib.Lib.ConvertIntString((string)App.SettingsA[27, 3]) + Hearts).ToString();
                CountHeartNet.Text = Lib.Lib.StrComma(Lib.Lib.ConvertIntString((string)App.SettingsA[27, 3]));
            }
        }

        async void SellTapped(Object Sender, EventArgs Args)
        {
            AppLib.HapticLight();
            
            // Turning redeem off only clears row 29 locally; it reaches the server on the next
            // save.
            if ((string)App.SettingsA[29, 3] == "s")
            {
                App.SettingsA[29, 3] = "";
            }
            else
            {
                // Turning redeem on requires at least 200 net hearts and a verified phone, checked
                // in that order.
                if (Lib.Lib.ConvertIntString((string)App.SettingsA[27, 3]) < 200)
                {
                    await DisplayAlert("", "You must have at least 200 remaining hearts to redeem.", "OK");
                    return;
                }

                if ((string)App.SettingsA[31, 3] != "v")
                {
                    await DisplayAlert("", "You must verify your phone number.", "OK");
                    return;
                }
                
                // Set before saving so the serialized data carries it; if the save fails it is
                // cleared again, and CloseButtonClicked2 has already shown the error.
                App.SettingsA[29, 3] = "s";

                var Return = await CloseButtonClicked2();
                if (Return == true)
                {
                    await DisplayAlert("", "Your hearts will be redeemed. Payment will be sent to your PayPal account. We normally send payments once a week. Tap again to turn off.", "OK");
                }
                else
                {
                    App.SettingsA[29, 3] = "";
                }
            }

            HeartSellSet();
        }

		async void VerifyTapped(Object Sender, EventArgs Args)
		{
			AppLib.HapticLight();

            // An already verified account does nothing.
            if ((string)App.SettingsA[31, 3] == "v")
            {
                return;
            }
			
            if (string.IsNullOrWhiteSpace(Phone.Text))
			{
				await DisplayAlert("", "Missing phone number", "OK");
				return;
			}

			var PhoneTrans = Lib.Lib.MiscTransRemoveNondigit(Phone.Text);

            // Counts digits only, e.g. "(555) 123-456" gives 9 digits and is rejected.
            if (PhoneTrans.Length < 10)
            {
                await DisplayAlert("", "Invalid phone number", "OK");
                return;
            }

            if (Lib.Lib.ConvertIntString((string)App.SettingsA[27, 3]) < 10)
            {
                await DisplayAlert("", VerifyMessage, "OK");
                return;
            }
            
			// Blocks verification when the install date is less than three days before now in UTC.
			if (Helpers.Settings.InstallDate > DateTime.UtcNow - new TimeSpan(3, 0, 0, 0))
			{
				await DisplayAlert("", VerifyMessage, "OK");
                return;
			}

            // True means some user row already has these digits with Phone_Verified 'v'.
            if (await PhoneVerify3(PhoneTrans))
            {
                await DisplayAlert("", "Phone number already verified with another account", "OK");
                return;
            }

            // The platform service gets the raw Phone.Text, not the digits-only form; row 31 is
            // unchanged at this point, so VerifySet still shows "Verify".
            DependencyService.Get<Interface0>().PhoneVerify(Phone.Text);
			VerifySet();
		}

		/// <summary>
		/// "c" completes verification, "o" asks for the SMS code and sends it back with
		/// VerificationId, and any other mode shows the format error; cancelling the input box
		/// (null) ends silently.
		/// </summary>
		public async void PhoneVerify1(string ModeF, string VerificationId)
		{
            switch (ModeF)
            {
                case "c":
                {
                    PhoneVerify2(true);
                    break;
                }
                case "o":
                {
                    var Return = await Input.InputBox(this.Navigation, "Phone Number Verification", "Enter the verification code you received in an SMS text message", "Verification Code", "", true, "", "", false, "", "", false, "", -1, false, null, AppLib.ColorGet());
                    if (Return == null)
                    {
                        break;
                    }

                    DependencyService.Get<Interface0>().PhoneVerify1(VerificationId, Return[0]);
                    break;
                }
                default:
                {
                    await DisplayAlert("", "Verification error (use format: +<country> 999-999-9999)", "OK");
                    break;
                }
            }
		}

        /// <summary>
        /// On success, row 31 becomes "v" and row 4 the digits-only phone before saving; if the
        /// save fails only the flag is reverted, and the server message is shown.
        /// </summary>
        public async void PhoneVerify2(bool StatusF)
		{
			if (StatusF)
            {
                App.SettingsA[31, 3] = "v";
                App.SettingsA[4, 3] = Lib.Lib.MiscTransRemoveNondigit(Phone.Text);

				var Return = await SettingsSet(App.UserId);
				if (Return[0] == "True")
				{
					VerifySet();
				}
				else
				{
					App.SettingsA[31, 3] = "";
					await DisplayAlert("", Return[1], "OK");
				}
			}
            else
            {
                await DisplayAlert("", "Verification error (use format: +<country> 999-999-9999)", "OK");
            }
		}

		/// <summary>
		/// Returns true for any non-empty reply whose first element is neither "Error" nor "False";
		/// a null or empty reply gives false, so a failed request counts as the number not being in
		/// use.
		/// </summary>
		private async Task<bool> PhoneVerify3(string Phone)
		{
            var RestService0 = new RestService.RestService(Constants.UrlRest);

            var Query = "select User_Id from Users where Phone='" + Phone + "' and Phone_Verified='v'";
            const string DataR = "User_Id|string";

            // The query and method key travel in an element-tagged body; DataR names the single
            // returned column and its type.
            var Return = await RestService0.Post("AppServiceGet_A", "<Key>" + App.KeyMethod + "</Key><Query>" + WebUtility.UrlEncode(Query) + "</Query><Data>" + DataR + "</Data><F>e</F>");
            if (Return != null && Return.Count != 0 && Return[0] != "Error" && Return[0] != "False")
            {
                return true;
            }
            
            return false;
		}
        
        private async void CopyTapped(Object Sender, EventArgs Args)
        {
            AppLib.HapticLight();
            
            // Copies App.UserId, the same value Beg shows in InviteId; the button keeps showing
            // "Copied" until Beg runs CopySet(false).
            await Clipboard.SetTextAsync(App.UserId);
            CopySet(true);
        }

		/// <summary>
		/// The one place that sets the copy button's color and label for both states.
		/// </summary>
		private void CopySet(bool OnOffF)
		{
            if (OnOffF)
            {
                CopyFrame.BackgroundColor = App.ColorGreen;
                CopyLabel.Text = AppLib.StrLabel("Copied");
            }
            else
            {
                CopyFrame.BackgroundColor = Color.FromHex("ff9900");
                CopyLabel.Text = AppLib.StrLabel("Copy");
            }
		}
    }
}
