/*
 * Lets the signed-in user edit their profile fields and picture and save them. OnAppearing loads
 * UserService.CurrentUser and fills the entries, and Handle_PropertyChanged enables saving only
 * while all five entries hold text. Picking a picture pushes a camera or picker page; its
 * MediaSelected event shows the preview and flags the picture as changed. Saving writes the
 * entries into the user, sends it through App.Bridge.UpdateUser, uploads the picture only after an
 * "OK" reply, then passes the user to UserService.LoginUser and shows a result alert.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Acr.UserDialogs;
using fenviTix.Model;
using fenviTix.Services;
using Plugin.Media.Abstractions;
using Xamarin.Forms;

namespace fenviTix
{
    public partial class EditUserProfilePage : ContentPage
    {
        /// <summary>
        /// Taken from UserService on every appearance and changed in place on save.
        /// </summary>
        private User _user;
        /// <summary>
        /// Set by HandleImageSelection; its Path is what gets uploaded.
        /// </summary>
        private MediaFile image;
        private bool _dirtyFlag;
        /// <summary>
        /// Becomes true once a picture is chosen and makes OnAppearing stop refilling the fields.
        /// </summary>
        private bool updatedProfilePic;

        public EditUserProfilePage()
        {
            InitializeComponent();
            // On Android the image button is made invisible and the separators get 16-unit side
            // margins instead of wider ones.
            if (Device.OS == TargetPlatform.Android)
            {
                ImageButton.Opacity = 0;
                Seperator1.Margin = new Thickness(16, 0, 16, 0);
                Seperator2.Margin = new Thickness(16, 0, 16, 0);
                Seperator3.Margin = new Thickness(16, 0, 16, 0);
                Seperator4.Margin = new Thickness(16, 0, 16, 0);
                Seperator5.Margin = new Thickness(16, 0, 16, 0);
            }
        }

        private void SetFields()
        {
            // Email is shown but is not written back in SaveButtonTapped.
            txtEmail.Text = _user.email;
            txtFirstName.Text = _user.firstName;
            txtLastName.Text = _user.lastName;
            txtNickName.Text = _user.nickName;
            txtAlter.Text = _user.age.ToString();
            if (_user.hasProfilePic)
            {
                // Caching is off, so each appearance fetches the picture again instead of showing
                // a stored copy.
                userImage.Source = new UriImageSource
                {
                    Uri = new Uri(_user.profileimageURL + "/160/160/"),
                    CachingEnabled = false
                };
                return;
            }
            userImage.Source = "noUserImage.png";
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _user = UserService.CurrentUser;
            // Appearing fires again when the camera or picker page pops, so after a new picture
            // this skip keeps the preview and any typed edits.
            if (_user != null && !updatedProfilePic)
            {
                SetFields();
            }
        }

        private void Handle_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The ?. and null checks let this run before every control exists. For example, an
            // empty nickname turns the save button off.
            if (string.IsNullOrEmpty(txtFirstName?.Text)
                || string.IsNullOrEmpty(txtLastName?.Text)
                || string.IsNullOrEmpty(txtNickName?.Text)
                || string.IsNullOrEmpty(txtEmail?.Text)
                || string.IsNullOrEmpty(txtAlter?.Text))
            {
                _dirtyFlag = false;
                if (SaveButton != null)
                {
                    SaveButton.IsEnabled = false;
                }
            }
            else
            {
                _dirtyFlag = true;
                if (SaveButton != null)
                {
                    SaveButton.IsEnabled = true;
                }
            }
        }

        private async void SaveButtonTapped(object sender, EventArgs e)
        {
            UserDialogs.Instance.ShowLoading();
            int age = 0;
            // Text that is not an integer leaves age at 0; "abc" saves as 0.
            int.TryParse(txtAlter.Text, out age);
            _user.firstName = txtFirstName.Text;
            _user.lastName = txtLastName.Text;
            _user.nickName = txtNickName.Text;
            _user.age = age;
            // Only the exact reply "OK" counts as success; the picture upload and login wait for
            // it.
            if (await App.Bridge.UpdateUser(_user) == "OK")
            {
                if (updatedProfilePic)
                {
                    // Sends the chosen file as a jpeg tied to this user's id.
                    Uploader uploader = new Uploader(_user.id, "User", image.Path, "jpeg", "profileImage");
                    await uploader.uploadFileStreamToServer();
                }
                await UserService.LoginUser(_user);
                await DisplayAlert("FenviTix", "Güncelleme başarılı.", "tamam");
            }
            else
            {
                await DisplayAlert("FenviTix", "Güncelleme başarısız oldu.", "tamam");
            }
            // Runs after either alert is dismissed, so the spinner stays up until then.
            UserDialogs.Instance.HideLoading();
        }

        private async void OnUserImageClicked(object sender, EventArgs e)
        {
            await UploadNewPicture();
        }

        private void HandleImageSelection(object sender, MediaFile e)
        {
            image = e;
            // A null result from the camera or picker shows an error instead of a preview.
            if (image != null)
            {
                userImage.Source = e.Path;
                updatedProfilePic = true;
                return;
            }
            ShowError();
        }

        private async void ShowError()
        {
            await DisplayAlert("Error", "", "Ok");
        }

        private async Task UploadNewPicture()
        {
            string camera = "Yeni fotoğraf çek";
            string pLib = "Bir resim seçin";
            // The sheet returns the text of the tapped button, so comparing with the same strings
            // picks the branch; cancel or dismiss matches neither and does nothing.
            string action = await DisplayActionSheet("Bir resim çekmek veya mevcut bir resim seçmek ister misiniz?", null, "İptal etmek", camera, pLib);
            if (action == camera)
            {
                TakePhotoPage takePhotoPage = new TakePhotoPage();
                takePhotoPage.MediaSelected += HandleImageSelection;
                await Navigation.PushAsync(takePhotoPage, false);
            }
            else if (action == pLib)
            {
                MediaPickerPage pickerPage = new MediaPickerPage();
                pickerPage.MediaSelected += HandleImageSelection;
                await Navigation.PushAsync(pickerPage, false);
            }
        }
    }

    public sealed class Separator : BoxView
    {
        public Separator()
        {
            Color = Color.Gray;
            HeightRequest = 2;
            Opacity = 0.5;
            Margin = new Thickness(20, 0, 20, 0);
        }
    }
}
