// Plain stand-in of Firebase Authentication's phone sign-in (Xamarin.Firebase.Auth), which can't
// be had here. VerifyPhoneNumber "sends" an SMS with a six-digit code to a number in international
// form (+country...; else the verification fails, as Firebase's does): this phone shows it as a
// toast, and the code-sent callback gets the verification id. A credential of that id with that
// code signs in; any other code fails.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;

namespace Java.Util.Concurrent
{
	public sealed class TimeUnit : Java.Lang.Object
	{
		public static TimeUnit Seconds { get; } = new TimeUnit ();
	}
}

namespace Firebase
{
	public class FirebaseException : Java.Lang.Exception
	{
		public FirebaseException (string message) : base (message) { }
	}
}

namespace Firebase.Auth
{
	public abstract class AuthCredential : Java.Lang.Object { }

	public sealed class PhoneAuthCredential : AuthCredential
	{
		internal string VerificationId, SmsCode;
	}

	public interface IAuthResult { }

	public sealed class PhoneAuthProvider : Java.Lang.Object
	{
		internal static readonly Dictionary<string, string> Sent = new Dictionary<string, string> ();   // verification id → code
		static readonly Random random = new Random ();

		public static PhoneAuthProvider Instance { get; } = new PhoneAuthProvider ();

		public void VerifyPhoneNumber (string phoneNumber, long timeout, Java.Util.Concurrent.TimeUnit unit, Activity activity, OnVerificationStateChangedCallbacks callbacks)
		{
			if (phoneNumber == null || !phoneNumber.TrimStart ().StartsWith ("+")) {
				new Android.OS.Handler ().Post (() => callbacks.OnVerificationFailed (new FirebaseException ("The format of the phone number provided is incorrect.")));
				return;
			}
			string id = Guid.NewGuid ().ToString ("N"), code = random.Next (100000, 1000000).ToString ();
			Sent [id] = code;
			Phone.LastToast = $"SMS to {phoneNumber.Trim ()}: {code} is your verification code.";
			new Android.OS.Handler ().Post (() => callbacks.OnCodeSent (id, new ForceResendingToken ()));
		}

		public static PhoneAuthCredential GetCredential (string verificationId, string smsCode) =>
			new PhoneAuthCredential { VerificationId = verificationId, SmsCode = smsCode };

		public abstract class OnVerificationStateChangedCallbacks : Java.Lang.Object
		{
			public virtual void OnCodeSent (string verificationId, ForceResendingToken forceResendingToken) { }
			public abstract void OnVerificationCompleted (PhoneAuthCredential credential);
			public abstract void OnVerificationFailed (FirebaseException exception);
		}

		public sealed class ForceResendingToken : Java.Lang.Object { }
	}

	public sealed class FirebaseAuth : Java.Lang.Object
	{
		public static FirebaseAuth Instance { get; } = new FirebaseAuth ();

		public Task<IAuthResult> SignInWithCredentialAsync (AuthCredential credential) =>
			credential is PhoneAuthCredential c && c.VerificationId != null && PhoneAuthProvider.Sent.TryGetValue (c.VerificationId, out var code) && code == c.SmsCode
				? Task.FromResult<IAuthResult> (new Result ())
				: Task.FromException<IAuthResult> (new FirebaseException ("The sms verification code used to create the phone auth credential is invalid."));

		sealed class Result : Java.Lang.Object, IAuthResult { }
	}
}
