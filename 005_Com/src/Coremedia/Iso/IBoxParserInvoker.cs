/*
 * Wraps a Java object that implements com/coremedia/iso/BoxParser so managed code can call its two
 * methods, and provides static callbacks that Java uses to reach a managed implementation. The
 * constructor checks the handle against the statically found class, then keeps a global reference
 * to the object's runtime class. Each outgoing call lazily resolves and caches a method ID on that
 * class, converts its arguments to JNI references, calls through JNI and frees the temporary
 * references. Dispose releases the cached class reference before the base class releases the
 * object.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Coremedia.Iso {
	[global::Android.Runtime.Register ("com/coremedia/iso/BoxParser", DoNotGenerateAcw=true)]
	internal class IBoxParserInvoker : global::Java.Lang.Object, global::Com.Coremedia.Iso.IBoxParser {

		/// <summary>
		/// Global reference to the wrapped object's runtime class; method IDs are resolved against
		/// it, and it lives until Dispose deletes it.
		/// </summary>
		nint class_ref;

		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IBoxParserInvoker); }
		}
		
		public static new global::Com.Coremedia.Iso.IBoxParser? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle whose object is not a BoxParser
		/// throws InvalidCastException before the wrapper takes ownership of it.
		/// </summary>
		static nint Validate (nint handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                                               JNIEnv.GetClassNameFromInstance (handle), "com.coremedia.iso.BoxParser"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The check plus the reset to zero stop a second Dispose from deleting the same global
			// reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBoxParserInvoker (nint handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A local reference is only valid in the current JNI frame, so it is promoted to a
			// global one for later calls and then deleted to free the local slot.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getClassForFourCc_Ljava_lang_String_arrayBLjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the marshalling delegate on the first request and returns the same instance
		/// afterwards.
		/// </summary>
		static Delegate? GetGetClassForFourCc_Ljava_lang_String_arrayBLjava_lang_String_Handler ()
		{
			if (cb_getClassForFourCc_Ljava_lang_String_arrayBLjava_lang_String_ == null)
				cb_getClassForFourCc_Ljava_lang_String_arrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetClassForFourCc_Ljava_lang_String_arrayBLjava_lang_String_);
			return cb_getClassForFourCc_Ljava_lang_String_arrayBLjava_lang_String_;
		}

		/// <summary>
		/// Called from Java: each argument is turned into a managed value without taking ownership
		/// of the Java references, then the managed GetClassForFourCc runs and its result goes back
		/// as a new local reference.
		/// </summary>
		static IntPtr n_GetClassForFourCc_Ljava_lang_String_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Coremedia.Iso.IBoxParser __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle ((global::Android.Runtime.IJavaObject) __this.GetClassForFourCc (p0!, p1!, p2!));
			// The managed method may have written into its copy of the byte array, so those bytes
			// are copied back into the Java array the caller passed.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getClassForFourCc_Ljava_lang_String_arrayBLjava_lang_String_;
		public unsafe global::Java.Lang.Class GetClassForFourCc (string p0, byte[] p1, string p2)
		{
			// IntPtr.Zero means the method ID has not been looked up yet; after the first call the
			// cached ID is reused.
			if (id_getClassForFourCc_Ljava_lang_String_arrayBLjava_lang_String_ == IntPtr.Zero)
				id_getClassForFourCc_Ljava_lang_String_arrayBLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getClassForFourCc", "(Ljava/lang/String;[BLjava/lang/String;)Ljava/lang/Class;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// TransferLocalRef makes the returned wrapper own the local reference the call
			// produced, so it is not deleted here.
			global::Java.Lang.Class __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod  (Handle, id_getClassForFourCc_Ljava_lang_String_arrayBLjava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef)!;
			JNIEnv.DeleteLocalRef (native_p0);
			// After the call the Java array's contents are copied back into p1, so the caller sees
			// any bytes the Java method changed.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		static Delegate? cb_parseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_;
#pragma warning disable 0169
		static Delegate? GetParseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_Handler ()
		{
			if (cb_parseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_ == null)
				cb_parseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ParseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_);
			return cb_parseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_;
		}

		/// <summary>
		/// Entry point for Java calls to parseBox: it wraps the channel and the parent container
		/// without taking ownership, then returns the managed result as a local reference.
		/// </summary>
		static IntPtr n_ParseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Coremedia.Iso.IBoxParser __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.Channels.IReadableByteChannel? p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IReadableByteChannel> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Coremedia.Iso.Boxes.IContainerBox? p1 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainerBox> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Coremedia.Iso.Boxes.IBox __ret = __this.ParseBox (p0!, p1!)!;
			return JNIEnv.ToLocalJniHandle ((global::Android.Runtime.IJavaObject) __ret);
		}
#pragma warning restore 0169

		IntPtr id_parseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_;
		public unsafe global::Com.Coremedia.Iso.Boxes.IBox ParseBox (global::Java.Nio.Channels.IReadableByteChannel p0, global::Com.Coremedia.Iso.Boxes.IContainerBox p1)
		{
			// Resolved once per wrapper, like the ID used by GetClassForFourCc.
			if (id_parseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_ == IntPtr.Zero)
				id_parseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_ = JNIEnv.GetMethodID (class_ref, "parseBox", "(Ljava/nio/channels/ReadableByteChannel;Lcom/coremedia/iso/boxes/ContainerBox;)Lcom/coremedia/iso/boxes/Box;");
			// The channel and container are passed as their existing Java references, so no
			// temporary references need to be freed after the call.
			global::Com.Coremedia.Iso.Boxes.IBox __ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_parseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef)!;
			return __ret;
		}

		/// <summary>
		/// Looked up once when the type is initialized; Validate checks each incoming handle
		/// against it.
		/// </summary>
		static nint java_class_ref = JNIEnv.FindClass ("com/coremedia/iso/BoxParser");
	}
}
