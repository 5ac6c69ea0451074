/*
 * Wraps the Java MediaBox, an AbstractContainerBox subclass, for managed code through JNI. Three
 * read-only properties return its handler, media header and media information child boxes as
 * managed wrappers, each by calling the matching Java getter. Class and method IDs are looked up
 * on first use and kept in static fields. Each getter also has a handler and an n_ callback, so a
 * managed subclass override is used when Java calls the getter.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MediaBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/MediaBox", DoNotGenerateAcw=true)]
	public class MediaBox : global::Com.Googlecode.Mp4parser.AbstractContainerBox {
		/// <summary>
		/// Cached by FindClass when class_ref is first read; it hides the base field so lookups
		/// resolve MediaBox itself.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/MediaBox", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MediaBox); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the wrapper whether it now owns the
		/// reference.
		/// </summary>
		protected MediaBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MediaBox']/constructor[@name='MediaBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MediaBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Subclasses are created through their own Java peer type. The exact type uses the
				// <init> method ID, which is looked up once and cached.
				if (GetType () != typeof (MediaBox)) {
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

		static Delegate cb_getHandlerBox;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate on first request and keeps it, so later registrations reuse
		/// one delegate instance.
		/// </summary>
		static Delegate GetGetHandlerBoxHandler ()
		{
			if (cb_getHandlerBox == null)
				cb_getHandlerBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHandlerBox);
			return cb_getHandlerBox;
		}

		static IntPtr n_GetHandlerBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.MediaBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives the Java caller a new local reference to the child box the
			// managed property returns.
			return JNIEnv.ToLocalJniHandle (__this.HandlerBox);
		}
#pragma warning restore 0169

		static IntPtr id_getHandlerBox;
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.HandlerBox HandlerBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MediaBox']/method[@name='getHandlerBox' and count(parameter)=0]"
			[Register ("getHandlerBox", "()Lcom/coremedia/iso/boxes/HandlerBox;", "GetGetHandlerBoxHandler")]
			get {
				if (id_getHandlerBox == IntPtr.Zero)
					id_getHandlerBox = JNIEnv.GetMethodID (class_ref, "getHandlerBox", "()Lcom/coremedia/iso/boxes/HandlerBox;");

				// An exact MediaBox makes a virtual Java call. A subclass makes a non-virtual call
				// to the Java implementation, so a managed override that calls base does not
				// recurse, and it looks up that method ID again on every call. GetObject with
				// TransferLocalRef gives the returned reference to the wrapper it makes or finds.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.HandlerBox> (JNIEnv.CallObjectMethod (Handle, id_getHandlerBox), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.HandlerBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHandlerBox", "()Lcom/coremedia/iso/boxes/HandlerBox;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getMediaHeaderBox;
#pragma warning disable 0169
		static Delegate GetGetMediaHeaderBoxHandler ()
		{
			if (cb_getMediaHeaderBox == null)
				cb_getMediaHeaderBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMediaHeaderBox);
			return cb_getMediaHeaderBox;
		}

		static IntPtr n_GetMediaHeaderBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.MediaBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Called from Java with borrowed references, hence DoNotTransfer; the override's
			// result is returned as a new local handle.
			return JNIEnv.ToLocalJniHandle (__this.MediaHeaderBox);
		}
#pragma warning restore 0169

		static IntPtr id_getMediaHeaderBox;
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.MediaHeaderBox MediaHeaderBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MediaBox']/method[@name='getMediaHeaderBox' and count(parameter)=0]"
			[Register ("getMediaHeaderBox", "()Lcom/coremedia/iso/boxes/MediaHeaderBox;", "GetGetMediaHeaderBoxHandler")]
			get {
				if (id_getMediaHeaderBox == IntPtr.Zero)
					id_getMediaHeaderBox = JNIEnv.GetMethodID (class_ref, "getMediaHeaderBox", "()Lcom/coremedia/iso/boxes/MediaHeaderBox;");

				// Uses the same virtual or non-virtual choice as HandlerBox, with the wrapper
				// taking ownership of the returned reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaHeaderBox> (JNIEnv.CallObjectMethod (Handle, id_getMediaHeaderBox), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaHeaderBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMediaHeaderBox", "()Lcom/coremedia/iso/boxes/MediaHeaderBox;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getMediaInformationBox;
#pragma warning disable 0169
		static Delegate GetGetMediaInformationBoxHandler ()
		{
			if (cb_getMediaInformationBox == null)
				cb_getMediaInformationBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMediaInformationBox);
			return cb_getMediaInformationBox;
		}

		static IntPtr n_GetMediaInformationBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.MediaBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MediaInformationBox);
		}
#pragma warning restore 0169

		static IntPtr id_getMediaInformationBox;
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.MediaInformationBox MediaInformationBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MediaBox']/method[@name='getMediaInformationBox' and count(parameter)=0]"
			[Register ("getMediaInformationBox", "()Lcom/coremedia/iso/boxes/MediaInformationBox;", "GetGetMediaInformationBoxHandler")]
			get {
				if (id_getMediaInformationBox == IntPtr.Zero)
					id_getMediaInformationBox = JNIEnv.GetMethodID (class_ref, "getMediaInformationBox", "()Lcom/coremedia/iso/boxes/MediaInformationBox;");

				// Uses the same dispatch rule as the other two getters; the Java
				// getMediaInformationBox result is wrapped as a MediaInformationBox.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaInformationBox> (JNIEnv.CallObjectMethod (Handle, id_getMediaInformationBox), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaInformationBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMediaInformationBox", "()Lcom/coremedia/iso/boxes/MediaInformationBox;")), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
