/*
 * Wraps the Java ItemProtectionBox, a FullContainerBox subclass, so managed code can use it
 * through JNI: each instance holds a handle to a Java object, and its one property fetches the
 * scheme-information box from the Java getter. The Java class reference and method IDs are looked
 * up on first use and kept in static fields. When Java calls getItemProtectionScheme on an object
 * whose managed type overrides the property, the call reaches that override through the handler
 * and n_ callback pair named in the Register attribute.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemProtectionBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/ItemProtectionBox", DoNotGenerateAcw=true)]
	public class ItemProtectionBox : global::Com.Googlecode.Mp4parser.FullContainerBox {
		/// <summary>
		/// Filled by JNIEnv.FindClass on the first class_ref read and reused after that; it hides
		/// the base field so this class resolves its own Java class, not its parent's.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/ItemProtectionBox", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ItemProtectionBox); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the reference it is given.
		/// </summary>
		protected ItemProtectionBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemProtectionBox']/constructor[@name='ItemProtectionBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ItemProtectionBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached, no second one is created, so an instance keeps
			// a single Java peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java object of its own peer type, so it is created by
				// that type and the "()V" signature instead of by this class's cached constructor
				// ID.
				if (GetType () != typeof (ItemProtectionBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_getItemProtectionScheme;
#pragma warning disable 0169
		static Delegate GetGetItemProtectionSchemeHandler ()
		{
			if (cb_getItemProtectionScheme == null)
				cb_getItemProtectionScheme = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetItemProtectionScheme);
			return cb_getItemProtectionScheme;
		}

		/// <summary>
		/// Java passes references it still owns, hence DoNotTransfer; the result is a new local
		/// handle to the property value, handed back to the Java caller.
		/// </summary>
		static IntPtr n_GetItemProtectionScheme (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.ItemProtectionBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ItemProtectionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ItemProtectionScheme);
		}
#pragma warning restore 0169

		static IntPtr id_getItemProtectionScheme;
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SchemeInformationBox ItemProtectionScheme {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemProtectionBox']/method[@name='getItemProtectionScheme' and count(parameter)=0]"
			[Register ("getItemProtectionScheme", "()Lcom/coremedia/iso/boxes/SchemeInformationBox;", "GetGetItemProtectionSchemeHandler")]
			get {
				if (id_getItemProtectionScheme == IntPtr.Zero)
					id_getItemProtectionScheme = JNIEnv.GetMethodID (class_ref, "getItemProtectionScheme", "()Lcom/coremedia/iso/boxes/SchemeInformationBox;");

				// For the exact type this is an ordinary virtual call. For a managed subclass it
				// is a non-virtual call to the Java implementation, so a subclass override that
				// calls base does not bounce back through Java into itself. The method ID for that
				// branch is looked up on every call, not cached. TransferLocalRef hands the
				// returned reference to the wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SchemeInformationBox> (JNIEnv.CallObjectMethod (Handle, id_getItemProtectionScheme), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SchemeInformationBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getItemProtectionScheme", "()Lcom/coremedia/iso/boxes/SchemeInformationBox;")), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
