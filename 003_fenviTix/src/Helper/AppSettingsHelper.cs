/*
 * Persists the signed-in user's profile in the Xamarin.Forms application properties under ten
 * fixed keys, and rebuilds a User from them. Saving writes every key and then awaits
 * SavePropertiesAsync. Deleting resets the keys that exist to null, false or zero rather than
 * removing them. Reading copies each key that is present into static fields before deciding
 * whether a user exists. The key strings must stay identical across all three methods, and the
 * stored value types must match the casts used when reading.
 */
using System;
using System.Threading.Tasks;
using fenviTix.Model;
using Xamarin.Forms;

namespace fenviTix.Helper
{
    public static class AppSettingsHelper
    {
        /// <summary>
        /// Static cache filled by GetUserFromLocalStorage; if a key is absent on a later read, the
        /// value from the earlier read stays in place.
        /// </summary>
        private static string userId;
        private static string userEmail;
        private static string password;
        private static string firstName;
        private static string lastName;
        private static string nickName;
        private static bool isStreaming;
        private static int age;
        private static int numberOfCoins;
        private static bool hasProfilePic;

        /// <summary>
        /// Only keys that already exist are touched, so the set of keys stays the same. Strings
        /// become null, flags false and numbers 0, which keeps the casts in GetUserFromLocalStorage
        /// valid on the next read.
        /// </summary>
        public static async Task DeleteUserFromLocalStorage()
        {
            var application = Application.Current;
            if (application.Properties.ContainsKey("userId"))
                Xamarin.Forms.Application.Current.Properties["userId"] = null;

            if (application.Properties.ContainsKey("userEmail"))
                Xamarin.Forms.Application.Current.Properties["userEmail"] = null;

            if (application.Properties.ContainsKey("password"))
                Xamarin.Forms.Application.Current.Properties["password"] = null;

            if (application.Properties.ContainsKey("firstName"))
                Xamarin.Forms.Application.Current.Properties["firstName"] = null;

            if (application.Properties.ContainsKey("lastName"))
                Xamarin.Forms.Application.Current.Properties["lastName"] = null;

            if (application.Properties.ContainsKey("nickName"))
                Xamarin.Forms.Application.Current.Properties["nickName"] = null;

            if (application.Properties.ContainsKey("isStreaming"))
                Xamarin.Forms.Application.Current.Properties["isStreaming"] = false;

            if (application.Properties.ContainsKey("hasProfilePic"))
                Xamarin.Forms.Application.Current.Properties["hasProfilePic"] = false;

            if (application.Properties.ContainsKey("age"))
                Xamarin.Forms.Application.Current.Properties["age"] = 0;

            if (application.Properties.ContainsKey("numberOfCoins"))
                Xamarin.Forms.Application.Current.Properties["numberOfCoins"] = 0;

            // Writes the reset values to persistent storage; without this they change only in
            // memory.
            await application.SavePropertiesAsync();
        }

        /// <summary>
        /// Returns a User only when both email and password are non-empty. After
        /// DeleteUserFromLocalStorage has set both to null, it returns null; a stored email with a
        /// null password also gives null.
        /// </summary>
        public static User GetUserFromLocalStorage()
        {
            var application = Application.Current;
            if (application.Properties.ContainsKey("userId"))
                userId = (string)Xamarin.Forms.Application.Current.Properties["userId"];

            if (application.Properties.ContainsKey("userEmail"))
                userEmail = (string)Xamarin.Forms.Application.Current.Properties["userEmail"];

            if (application.Properties.ContainsKey("password"))
                password = (string)Xamarin.Forms.Application.Current.Properties["password"];

            if (application.Properties.ContainsKey("firstName"))
                firstName = (string) Xamarin.Forms.Application.Current.Properties["firstName"];

            if (application.Properties.ContainsKey("lastName"))
                lastName = (string)Xamarin.Forms.Application.Current.Properties["lastName"];

            if (application.Properties.ContainsKey("nickName"))
                nickName = (string) Xamarin.Forms.Application.Current.Properties["nickName"];

            // These casts unbox, so a value of another type stored under these keys, or a null
            // under a bool or int key, throws here.
            if (application.Properties.ContainsKey("isStreaming"))
                isStreaming = (bool) Xamarin.Forms.Application.Current.Properties["isStreaming"];

            if (application.Properties.ContainsKey("age"))
                age = (int) Xamarin.Forms.Application.Current.Properties["age"];

            if (application.Properties.ContainsKey("numberOfCoins"))
                numberOfCoins = (int) Xamarin.Forms.Application.Current.Properties["numberOfCoins"];

            if (application.Properties.ContainsKey("hasProfilePic"))
                hasProfilePic = (bool)Xamarin.Forms.Application.Current.Properties["hasProfilePic"];


            if (!String.IsNullOrEmpty(userEmail) && !String.IsNullOrEmpty(password))
            {
                return new User
                {
                    id = userId,
                    email = userEmail,
                    password = password,
                    firstName = firstName,
                    lastName = lastName,
                    nickName = nickName,
                    isStreaming = isStreaming,
                    numberOfCoins = numberOfCoins,
                    age = age,
                    hasProfilePic = hasProfilePic
                };
            }
            return null;
        }
        
        /// <summary>
        /// Returns false without touching storage for a null user or one lacking email or password,
        /// the same fields GetUserFromLocalStorage needs before it returns a user.
        /// </summary>
        public static async Task<bool> SaveUserToLocalStorage(User userDataToSave)
        {
            if (userDataToSave == null) return false;

            if (String.IsNullOrEmpty(userDataToSave.email) || String.IsNullOrEmpty(userDataToSave.password))
                return false;
            
            var application = Xamarin.Forms.Application.Current;
            // All ten keys are overwritten, so null strings on the user replace earlier stored
            // values.
            Xamarin.Forms.Application.Current.Properties ["userId"] = userDataToSave.id;
            Xamarin.Forms.Application.Current.Properties["userEmail"] = userDataToSave.email;
            Xamarin.Forms.Application.Current.Properties["password"] = userDataToSave.password;
            Xamarin.Forms.Application.Current.Properties["firstName"] = userDataToSave.firstName;
            Xamarin.Forms.Application.Current.Properties["lastName"] = userDataToSave.lastName;
            Xamarin.Forms.Application.Current.Properties["nickName"] = userDataToSave.nickName;
            Xamarin.Forms.Application.Current.Properties["isStreaming"] = userDataToSave.isStreaming;
            Xamarin.Forms.Application.Current.Properties["age"] = userDataToSave.age;
            Xamarin.Forms.Application.Current.Properties["numberOfCoins"] = userDataToSave.numberOfCoins;
            Xamarin.Forms.Application.Current.Properties["hasProfilePic"] = userDataToSave.hasProfilePic;

            // Storage is persisted before true is returned, so a completed task means the values
            // were handed to SavePropertiesAsync.
            await application.SavePropertiesAsync();
            return true;
        }
    }
}
