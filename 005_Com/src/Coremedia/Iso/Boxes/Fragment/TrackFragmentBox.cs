/*
 * Binds the Java TrackFragmentBox container to managed code through JNI, using a lazily cached
 * class reference, constructor ID and method ID. Its one member reads the track fragment header
 * box. Managed callers reach Java getTrackFragmentHeaderBox, and Java callers reach the managed
 * property through the registered handler and n_GetTrackFragmentHeaderBox.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes.Fragment {
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/fragment/TrackFragmentBox", DoNotGenerateAcw=true)]
	public partial class TrackFragmentBox : global::Com.Googlecode.Mp4parser.AbstractContainerBox {
		/// <summary>
		/// Per-class cache for the Java class reference; it hides AbstractContainerBox's cache so
		/// the two are kept apart.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/fragment/TrackFragmentBox", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (TrackFragmentBox); }
		}

		protected TrackFragmentBox (IntPtr javaReference, JniHandleOwnership transfer) 
			: base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public TrackFragmentBox ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached, so construction stops
			// here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass gets a Java instance of its own Java counterpart, built from
				// GetType(); only this exact type uses the cached constructor ID.
				if (GetType () != typeof (TrackFragmentBox)) {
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

		static Delegate cb_getTrackFragmentHeaderBox;
#pragma warning disable 0169
		static Delegate GetGetTrackFragmentHeaderBoxHandler ()
		{
			if (cb_getTrackFragmentHeaderBox == null)
				cb_getTrackFragmentHeaderBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackFragmentHeaderBox);
			return cb_getTrackFragmentHeaderBox;
		}

		/// <summary>
		/// Entry point from Java: it reads the managed property and turns the result into a local
		/// JNI reference for the Java caller.
		/// </summary>
		static IntPtr n_GetTrackFragmentHeaderBox (IntPtr jnienv, IntPtr native__this)
		{
			Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.TrackFragmentHeaderBox);
		}
#pragma warning restore 0169

		static IntPtr id_getTrackFragmentHeaderBox;
		public virtual global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox TrackFragmentHeaderBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentBox']/method[@name='getTrackFragmentHeaderBox' and count(parameter)=0]"
			[Register ("getTrackFragmentHeaderBox", "()Lcom/coremedia/iso/boxes/fragment/TrackFragmentHeaderBox;", "GetGetTrackFragmentHeaderBoxHandler")]
			get {
				// The getter's method ID, with its full object return signature, is resolved once
				// and cached.
				if (id_getTrackFragmentHeaderBox == IntPtr.Zero)
					id_getTrackFragmentHeaderBox = JNIEnv.GetMethodID (class_ref, "getTrackFragmentHeaderBox", "()Lcom/coremedia/iso/boxes/fragment/TrackFragmentHeaderBox;");
				try {

					// The Java call returns a local reference, and GetObject takes it over through
					// TransferLocalRef. A managed subclass gets a nonvirtual call against
					// ThresholdClass so the call does not loop back into its override.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (JNIEnv.CallObjectMethod  (Handle, id_getTrackFragmentHeaderBox), JniHandleOwnership.TransferLocalRef)!;
					else
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackFragmentHeaderBox", "()Lcom/coremedia/iso/boxes/fragment/TrackFragmentHeaderBox;")), JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

	}
}
