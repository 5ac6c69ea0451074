using System;
using System.Linq;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Views.InputMethods;
using Firebase.Auth;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Local.Droid
{
    /// <summary>
    /// Android's side of Interface0: the Stream activity, the keyboard, haptics, notifications
    /// and the runtime permissions, asked through the phone and granted by its user.
    /// </summary>
    public class Native : Interface0
    {
        internal static bool NotificationAlertF = true;

        static Activity Activity0 => (Activity)Forms.Context;

        /// <summary>
        /// Permissions in the order of PermissionChk's mode string: camera, microphone,
        /// notification, location, contacts.
        /// </summary>
        static readonly string[] PermissionA = { Manifest.Permission.Camera, Manifest.Permission.RecordAudio, Manifest.Permission.PostNotifications, Manifest.Permission.AccessFineLocation, Manifest.Permission.ReadContacts };

        public bool ActionMode() => false;

        public string FilePath() => Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        public void GoSettings() => Activity0.StartActivity(new Intent(Android.Provider.Settings.ActionApplicationDetailsSettings, Android.Net.Uri.Parse("package:" + Activity0.PackageName)));

        public void GoXamarin() => Activity0.StartActivity(new Intent(Activity0, typeof(MainActivity)).AddFlags(ActivityFlags.ReorderToFront));

        public void Haptic(string Generator, string Style) => HapticFeedback.Perform(Style == "h" ? HapticFeedbackType.LongPress : HapticFeedbackType.Click);

        public void HapticLight() => HapticFeedback.Perform(HapticFeedbackType.Click);

        public void KeyboardHide() => ((InputMethodManager)Activity0.GetSystemService(Context.InputMethodService)).HideSoftInputFromWindow(Activity0.Window.DecorView.WindowToken, HideSoftInputFlags.None);

        public void NotificationInit() => PermissionNotificationReq();

        /// <summary>
        /// "1" shows alerts for incoming messages, "0" keeps them quiet.
        /// </summary>
        public bool NotificationAlert(string OnOff)
        {
            NotificationAlertF = OnOff == "1";
            return NotificationAlertF;
        }

        /// <summary>
        /// "a" granted, "x" denied, "w" asked and waiting for the answer.
        /// </summary>
        public string PermissionLocation()
        {
            if (PermissionLocationChk()) return "a";
            if (ActivityCompat.ShouldShowRequestPermissionRationale(Activity0, Manifest.Permission.AccessFineLocation)) return "x";
            PermissionLocationReq();
            return "w";
        }

        public bool PermissionNotification()
        {
            if (!PermissionNotificationChk()) PermissionNotificationReq();
            return PermissionNotificationChk();
        }

        /// <summary>
        /// ModeF holds a '1' for each permission that must be granted, in PermissionA's order.
        /// </summary>
        public bool PermissionChk(byte[] ModeF) => PermissionA.Where((P, i) => i < ModeF.Length && ModeF[i] == '1').All(Chk);

        public bool PermissionCameraChk() => Chk(Manifest.Permission.Camera);
        public bool PermissionLocationChk() => Chk(Manifest.Permission.AccessFineLocation);
        public bool PermissionMicrophoneChk() => Chk(Manifest.Permission.RecordAudio);
        public bool PermissionNotificationChk() => Chk(Manifest.Permission.PostNotifications);
        public bool PermissionContactChk() => Chk(Manifest.Permission.ReadContacts);
        public void PermissionCameraReq() => Req(Manifest.Permission.Camera);
        public void PermissionLocationReq() => Req(Manifest.Permission.AccessFineLocation);
        public void PermissionMicrophoneReq() => Req(Manifest.Permission.RecordAudio);
        public void PermissionNotificationReq() => Req(Manifest.Permission.PostNotifications);
        public void PermissionContactReq() => Req(Manifest.Permission.ReadContacts);

        static bool Chk(string Permission) => ContextCompat.CheckSelfPermission(Activity0, Permission) == Android.Content.PM.Permission.Granted;
        static void Req(string Permission) => ActivityCompat.RequestPermissions(Activity0, new[] { Permission }, 0);

        /// <summary>
        /// Phone numbers are verified by Firebase's phone sign-in: an SMS with a code goes to the
        /// number; the settings page hears "o" with the verification id once it went, "c" when the
        /// code it was given is right, "x" on an error.
        /// </summary>
        public void PhoneVerify(string Phone) => PhoneAuthProvider.Instance.VerifyPhoneNumber(Phone, 60, Java.Util.Concurrent.TimeUnit.Seconds, Activity0, new PhoneCallbacks());

        public async void PhoneVerify1(string VerificationId, string Code)
        {
            try
            {
                await FirebaseAuth.Instance.SignInWithCredentialAsync(PhoneAuthProvider.GetCredential(VerificationId, Code));
                App.SettingsPage0.PhoneVerify1("c", VerificationId);
            }
            catch (Exception)
            {
                App.SettingsPage0.PhoneVerify1("x", VerificationId);
            }
        }

        class PhoneCallbacks : PhoneAuthProvider.OnVerificationStateChangedCallbacks
        {
            public override void OnCodeSent(string VerificationId, PhoneAuthProvider.ForceResendingToken Token) => App.SettingsPage0.PhoneVerify1("o", VerificationId);
            public override void OnVerificationCompleted(PhoneAuthCredential Credential) => App.SettingsPage0.PhoneVerify1("c", "");
            public override void OnVerificationFailed(Firebase.FirebaseException Exception) => App.SettingsPage0.PhoneVerify1("x", "");
        }

        /// <summary>
        /// The picture scaled to width (and height; 0 keeps its proportions) as JPEG; Width and
        /// Height receive the new size.
        /// </summary>
        public byte[] ResizeImage(ref double Width, ref double Height, string File, byte[] imageData, double width, double height, string RotateF)
        {
            var Original = Android.Graphics.BitmapFactory.DecodeByteArray(imageData, 0, imageData.Length);
            Width = width;
            Height = height != 0 ? height : Math.Round(width * Original.Height / Original.Width);
            return AndroidLib.ConvertByteBitmap(Android.Graphics.Bitmap.CreateScaledBitmap(Original, (int)Width, (int)Height, true), 90);
        }

        /// <summary>
        /// Opens the Stream activity in mode ModeF (see LiveLib.StreamModeF) on chat ChatId or note
        /// Index; an open one comes back to the front and starts the mode in OnResume. No ChatId ("b"
        /// resumes the pager) keeps the current chat.
        /// </summary>
        public void Stream(string ModeF, string ChatId, int Index)
        {
            LiveLib.StreamModeF = ModeF;
            if (ChatId != "") LiveLib.ChatId = ChatId;
            LiveLib.Index = Index;
            Activity0.StartActivity(new Intent(Activity0, typeof(Stream)).AddFlags(ActivityFlags.ReorderToFront));
        }
    }
}
