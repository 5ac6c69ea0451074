/*
 * Binds the Java DateHelper class so managed code can create it and call its two static convert
 * methods. One overload turns a java.util.Date into a long, and the other turns a long passed as
 * secondsSince into a java.util.Date. The class reference and each method ID are looked up on
 * first use and cached in static fields.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='DateHelper']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/DateHelper", DoNotGenerateAcw=true)]
	public class DateHelper : global::Java.Lang.Object {

		/// <summary>
		/// Caches the Java class handle that FindClass fills in through the ref argument.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every JNI lookup in this class goes through class_ref, so the class is resolved on first
		/// access only.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/DateHelper", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the binding base the Java class and managed type
		/// to compare against when dispatching calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DateHelper); }
		}

		/// <summary>
		/// Used to wrap an existing Java reference instead of creating a new Java object.
		/// </summary>
		protected DateHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='DateHelper']/constructor[@name='DateHelper' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public DateHelper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java instance is created from the subclass's own type so
			// that it matches that subclass.
			if (GetType () != typeof (DateHelper)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// For exact DateHelper, the cached no-argument constructor ID is used with class_ref.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_convert_Ljava_util_Date_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='DateHelper']/method[@name='convert' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
		[Register ("convert", "(Ljava/util/Date;)J", "")]
		public static unsafe long Convert (global::Java.Util.Date date)
		{
			if (id_convert_Ljava_util_Date_ == IntPtr.Zero)
				id_convert_Ljava_util_Date_ = JNIEnv.GetStaticMethodID (class_ref, "convert", "(Ljava/util/Date;)J");
			// A single JValue on the stack carries the Date reference and lives only for this
			// call.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new JValue (date);
			// Calls the static Java method on class_ref and returns its long result unchanged.
			var __rm = JNIEnv.CallStaticLongMethod  (class_ref, id_convert_Ljava_util_Date_, __args);
			return __rm;
		}

		static IntPtr id_convert_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='DateHelper']/method[@name='convert' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("convert", "(J)Ljava/util/Date;", "")]
		public static unsafe global::Java.Util.Date Convert (long secondsSince)
		{
			if (id_convert_J == IntPtr.Zero)
				id_convert_J = JNIEnv.GetStaticMethodID (class_ref, "convert", "(J)Ljava/util/Date;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			// The long is passed by value as the only JNI argument.
			__args [0] = new JValue (secondsSince);
			// Wraps the returned Java Date, which takes over the local reference.
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallStaticObjectMethod  (class_ref, id_convert_J, __args), JniHandleOwnership.TransferLocalRef);
		}

	}
}
