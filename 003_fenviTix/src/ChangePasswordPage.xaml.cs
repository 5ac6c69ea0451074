/*
 * Lets the signed-in user change their password. The tap handler checks that both new-password
 * fields are filled and match, then compares a hash of the old password with the hash stored on
 * the current user. Only then does it send a hash of the new password through App.Bridge and show
 * the result in an alert.
 */
using System;
using Xamarin.Forms;
using fenviTix.Helper;

namespace fenviTix
{	
	public partial class ChangePasswordPage : ContentPage
	{	
		public ChangePasswordPage ()
		{
			InitializeComponent ();
		}

        async void ChangePasswordTapped(object sender, EventArgs e)
        {
            string oldpass = txtOldPassword.Text;
            // Hashes are compared rather than plain text, so CurrentUser.password must hold a
            // value made by this same Hasher.
            string hashedpassword = DependencyService.Get<Hasher>().CreatePasswordHash(oldpass);
            string newpass = txtNewPassword.Text;
            string repeatpass = txtRepeatNewPassword.Text;

            if (string.IsNullOrEmpty(newpass) || string.IsNullOrEmpty(repeatpass))
            {
                await DisplayAlert("FenviTix", "Lütfen alanları kontrol et ve tekrar dene\n.", "tamam");
            }
            else if(!newpass.Equals(repeatpass))
            {
                await DisplayAlert("FenviTix", "Parolalar eşleşmiyor. lütfen tekrar deneyin.", "tamam");
            }
            else if (!hashedpassword.Equals(Services.UserService.CurrentUser.password))
            {
                await DisplayAlert("FenviTix", "Eski Şifre yanlış. lütfen tekrar deneyin.", "tamam");
            }
            else
            {
                string  hashednewpassword = DependencyService.Get<Hasher>().CreatePasswordHash(newpass);
                // Only the exact reply "OK" counts as success; any other string shows the failure
                // alert.
                if (await App.Bridge.UpdateUserPassword(hashednewpassword) == "OK")
                {
                    await DisplayAlert("FenviTix", "Güncelleme başarılı.", "tamam");
                }
                else
                {
                    await DisplayAlert("FenviTix", "Güncelleme başarısız oldu.", "tamam");
                }
            }
        }
	}
}
