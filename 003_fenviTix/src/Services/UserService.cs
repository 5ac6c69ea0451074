/*
 * Keeps the signed-in user in static state and wraps the account calls made through
 * ServerRequestService. Each call serialises its input to JSON and treats a reply whose runtime
 * type name contains ErrorResponse as a failure. Other replies become typed objects by serialising
 * and deserialising them again. Methods return an empty string on success and error text
 * otherwise. Login and logout raise UserChanged and keep local storage in step, and silent login
 * reuses the stored credentials.
 */
using System.Threading.Tasks;
using Newtonsoft.Json;
using fenviTix.AppBridge;
using fenviTix.Helper;
using fenviTix.Model;
using Xamarin.Forms;

namespace fenviTix.Services
{
    public static class UserService
    {
        private static string PushDeviceToken;
        /// <summary>
        /// Replaced by login, registration and StartStreaming, and cleared by Logout; CurrentUser
        /// exposes it read-only.
        /// </summary>
        private static User _loggedInUser = null;
        /// <summary>
        /// Set by LoginUser and RegisterUser so that ResendVerificationEmail can address the last
        /// email tried; null until one of them runs.
        /// </summary>
        private static string _lastLoginRegEmail;

        public delegate void UserChangedListener(User newUser);
        public static event UserChangedListener UserChanged;

        public static User CurrentUser
        {
            get {
				return _loggedInUser;
            }
        }
        
        public static async Task<string> ForgotPassword(string email)
		{
			string userdataAsJson = JsonConvert.SerializeObject(new { request = email });

			var response = await ServerRequestService.call("AppForgotPassword", userdataAsJson);

			// A null reply counts as success here and returns the empty string.
			if ((response != null) && response.GetType().ToString().Contains(nameof(ErrorResponse)))
			{
				ErrorResponse serverResponse = (JsonConvert.DeserializeObject<ErrorResponse>(JsonConvert.SerializeObject(response)));
				return serverResponse.error;
			}

			return "";
        }

		/// <summary>
		/// Uses the in-memory user first and falls back to local storage; returns false with no
		/// server call when neither exists.
		/// </summary>
		public static async Task<bool> SilentLoginLastUser()
		{
			var userLastLogin = _loggedInUser;
			if (userLastLogin == null)
			{
				userLastLogin = AppSettingsHelper.GetUserFromLocalStorage(); //try to silent login last user
				if (userLastLogin == null) return false; //first Login                      
			}

			// Captured before LoginUser runs, so the password can be written back onto the
			// logged-in user afterwards.
			var realPW = userLastLogin.password;

			var loginError = await UserService.LoginUser(userLastLogin);

			var loggedInUser = _loggedInUser;
			// Success needs an empty error, a current user and a server-assigned id. Otherwise
			// Logout below wipes the stored credentials and notifies listeners with null.
			if (string.IsNullOrEmpty(loginError) && loggedInUser != null && loggedInUser.id != null) //userLogin successful!
			{
				loggedInUser.password = realPW;            //change to real PW
				_loggedInUser = loggedInUser;               //define logged in user
				return true;
			}

			//user login failed -> user was removed or password was changed
			await Logout();
			return false;
		}

        public static async Task<string> LoginUser(User userToLogin)
        {
			// Recorded even when the login then fails, so a verification email can still be resent
			// for it.
			_lastLoginRegEmail = userToLogin.email;

			string userdataAsJson = JsonConvert.SerializeObject(new { request = userToLogin.email, verifytoken = userToLogin.password });

			var response = await ServerRequestService.call("AppLogin", userdataAsJson);
			if (response == null || response.GetType().ToString().Contains(nameof(ErrorResponse)))
			{
				return "Error";
			}

            // Turns the untyped reply into a User through a JSON round trip; a reply without an
            // email counts as failure and leaves state unchanged.
            User serverUser = (JsonConvert.DeserializeObject<User>(JsonConvert.SerializeObject((response))));
            if (serverUser.email != null)
            {
                _loggedInUser = serverUser;
				_loggedInUser.profileimageURL = "http://oneliveserver.example/Do/GetImage/User/" + serverUser.id + "/profileImage/0";
                _loggedInUser.password = userToLogin.password; //store real password in memory, not send from server
				_loggedInUser.numberOfCoins = serverUser.numberOfCoins;

				// Age and streaming state are reset locally whatever the server sent.
				_loggedInUser.age = 0;
			    _loggedInUser.isStreaming = false;

                // Listeners are notified before the user is written to local storage.
                if (UserChanged != null) UserChanged(_loggedInUser);

                await AppSettingsHelper.SaveUserToLocalStorage(_loggedInUser);
                return "";
            }

            return "Error";
        }

        public static async Task<string> RegisterUser(User userToRegister)
        {
			_lastLoginRegEmail = userToRegister.email;
			
            string userdataAsJson = JsonConvert.SerializeObject(userToRegister);

            var response = await ServerRequestService.call("AppRegistration", userdataAsJson);
            if ((response != null) && response.GetType().ToString().Contains(nameof(ErrorResponse)))
            {
                ErrorResponse serverResponse = (JsonConvert.DeserializeObject<ErrorResponse>(JsonConvert.SerializeObject(response)));
                return serverResponse.error;
            }

            User serverUser = (JsonConvert.DeserializeObject<User>(JsonConvert.SerializeObject(response)));
            if (serverUser == null) return "Error";
			serverUser.profileimageURL = "http://oneliveserver.example/Do/AppGetFile/User/" + serverUser.id + "/profileImage/0";

            // Sets the current user but, unlike LoginUser, raises no UserChanged event and does
            // not save to local storage.
            _loggedInUser = serverUser;
            return "";
        }

		public static async Task<string> StartStreaming(User userToStream)
		{
			string userdataAsJson = JsonConvert.SerializeObject(userToStream);

			var response = await ServerRequestService.call("AppStartStreaming", userdataAsJson);

			if ((response != null) && response.GetType().ToString().Contains(nameof(ErrorResponse)))
			{
				ErrorResponse serverResponse = (JsonConvert.DeserializeObject<ErrorResponse>(JsonConvert.SerializeObject(response)));
				return serverResponse.error;
			}

			// The server's reply replaces the current user without raising UserChanged or touching
			// local storage.
			User serverUser = (JsonConvert.DeserializeObject<User>(JsonConvert.SerializeObject(response)));			
			_loggedInUser = serverUser;
			return "";
		}

        public static async Task<string> ResendVerificationEmail()
        {
            string userdataAsJson = JsonConvert.SerializeObject (new { request = _lastLoginRegEmail });

            var response = await ServerRequestService.call("RequestVerificationURL", userdataAsJson);

            if ((response != null) && response.GetType().ToString().Contains(nameof(ErrorResponse)))
            {
                ErrorResponse serverResponse = (JsonConvert.DeserializeObject<ErrorResponse>(JsonConvert.SerializeObject(response)));
                return serverResponse.error;
            }
            return "";
        }

        public static async Task Logout()
        {
			// Storage is cleared before the in-memory user and listeners, so a UserChanged(null)
			// handler already sees empty storage.
			await AppSettingsHelper.DeleteUserFromLocalStorage();
			_loggedInUser = null;
			if (UserChanged != null) UserChanged(null);
        }
    }
}
