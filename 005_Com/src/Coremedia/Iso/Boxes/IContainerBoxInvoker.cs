/*
 * Wraps a Java object that implements com/coremedia/iso/boxes/ContainerBox, so that managed code
 * can use it through the IContainerBox interface, and provides the n_* callbacks that let Java
 * reach a managed IContainerBox implementation. Calls from .NET go through the same steps each
 * time: look up the JNI method ID once against the instance's class_ref, pack the arguments into a
 * stackalloc JValue array in signature order, call through JNIEnv, then wrap any returned local
 * reference in a managed object that takes it over. Callbacks run the other way: each Get…Handler
 * builds and caches a delegate over an n_ method, which resolves the Java receiver and arguments
 * to managed peers without taking ownership and then forwards to the interface member. The
 * constructor validates the handle before the base class adopts it and pins the runtime class that
 * every later method lookup depends on.
 */
using System;
using Android.Runtime;
using Com.Coremedia.Iso;
using Java.Lang;
using Java.Nio;
using Java.Nio.Channels;
using System.Collections;

namespace Com.Coremedia.Iso.Boxes {

	/// <summary>
	/// Binds this type to the Java interface name. DoNotGenerateAcw=true stops an Android callable
	/// wrapper from being generated for it, because it only wraps objects that already exist in
	/// Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/ContainerBox", DoNotGenerateAcw=true)]
	internal class IContainerBoxInvoker : global::Java.Lang.Object, global::Com.Coremedia.Iso.Boxes.IContainerBox {
		/// <summary>
		/// Global reference to the runtime class of the wrapped instance, not to the interface.
		/// Every GetMethodID below resolves against it, so lookups find the concrete class's
		/// methods. It is zero after Dispose, and any member that needs a method lookup must not be
		/// used after that.
		/// </summary>
		IntPtr class_ref;
	
		/// <summary>
		/// Returns the existing managed peer for the handle or creates one. transfer decides
		/// whether the peer takes over the caller's reference.
		/// </summary>
		public static new global::Com.Coremedia.Iso.Boxes.IContainerBox GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainerBox> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base-call argument, so an object that is not a
		/// ContainerBox raises InvalidCastException before any peer is registered or class_ref is
		/// taken. It relies on java_class_ref, which the static initializer has already filled by
		/// the time an instance is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.coremedia.iso.boxes.ContainerBox"));
			return handle;
		}

		/// <summary>
		/// Frees the global class reference once and zeroes it, so a second Dispose call skips the
		/// delete. The cached method IDs are not JNI references and need no release.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The base constructor receives the handle only after Validate has accepted it, and then
		/// adopts it according to transfer.
		/// </summary>
		public IContainerBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame.
			// It is promoted to a global reference so later calls on other frames or threads can
			// use it, and the local reference is then deleted so it does not occupy a slot in the
			// local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// One delegate is shared by all instances. It is created on first request and reused after
		/// that, so the same callback object stays alive.
		/// </summary>
		static Delegate cb_getBoxes;
#pragma warning disable 0169
		static Delegate GetGetBoxesHandler ()
		{
			if (cb_getBoxes == null)
				cb_getBoxes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBoxes);
			return cb_getBoxes;
		}

		/// <summary>
		/// Java keeps ownership of native__this, hence DoNotTransfer. The managed list is turned
		/// into a new Java local reference, which is handed back to Java as the return value.
		/// </summary>
		static IntPtr n_GetBoxes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.IContainerBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (__this.Boxes);
		}
#pragma warning restore 0169

		static Delegate cb_setBoxes_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetBoxes_Ljava_util_List_Handler ()
		{
			if (cb_setBoxes_Ljava_util_List_ == null)
				cb_setBoxes_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBoxes_Ljava_util_List_);
			return cb_setBoxes_Ljava_util_List_;
		}

		/// <summary>
		/// The incoming Java list is wrapped without taking ownership, so the wrapper never deletes
		/// Java's reference. The managed implementation then receives that wrapper as its new
		/// Boxes.
		/// </summary>
		static void n_SetBoxes_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.IContainerBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox> p0 = JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Boxes = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The method IDs are cached per instance because they come from this instance's class_ref.
		/// IntPtr.Zero means the ID has not been looked up yet.
		/// </summary>
		IntPtr id_getBoxes;
		IntPtr id_setBoxes_Ljava_util_List_;
		public unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox> Boxes {
			get {
				if (id_getBoxes == IntPtr.Zero)
					id_getBoxes = JNIEnv.GetMethodID (class_ref, "getBoxes", "()Ljava/util/List;");
				// TransferLocalRef makes the returned list wrapper take over the local reference
				// that CallObjectMethod produced, so no explicit delete is needed here.
				return JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getBoxes), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (id_setBoxes_Ljava_util_List_ == IntPtr.Zero)
					id_setBoxes_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setBoxes", "(Ljava/util/List;)V");
				// This creates a Java list local reference owned by this method. It is deleted
				// after CallVoidMethod returns, because the JNI call no longer needs it.
				IntPtr native_value = JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (value);
				// One JValue matches the single List parameter in the signature
				// "(Ljava/util/List;)V". The array lives on the stack only for the duration of
				// this call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (Handle, id_setBoxes_Ljava_util_List_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate cb_getIsoFile;
#pragma warning disable 0169
		static Delegate GetGetIsoFileHandler ()
		{
			if (cb_getIsoFile == null)
				cb_getIsoFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIsoFile);
			return cb_getIsoFile;
		}

		static IntPtr n_GetIsoFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.IContainerBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a fresh local reference to the managed IsoFile's Java
			// peer, and that reference becomes the callback's return value.
			return JNIEnv.ToLocalJniHandle (__this.IsoFile);
		}
#pragma warning restore 0169

		IntPtr id_getIsoFile;
		public unsafe global::Com.Coremedia.Iso.IsoFile IsoFile {
			get {
				if (id_getIsoFile == IntPtr.Zero)
					id_getIsoFile = JNIEnv.GetMethodID (class_ref, "getIsoFile", "()Lcom/coremedia/iso/IsoFile;");
				// There is no setter here. The IsoFile is only read from Java, and the returned
				// local reference is handed over to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IsoFile> (JNIEnv.CallObjectMethod (Handle, id_getIsoFile), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate cb_getNumOfBytesToFirstChild;
#pragma warning disable 0169
		static Delegate GetGetNumOfBytesToFirstChildHandler ()
		{
			if (cb_getNumOfBytesToFirstChild == null)
				cb_getNumOfBytesToFirstChild = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetNumOfBytesToFirstChild);
			return cb_getNumOfBytesToFirstChild;
		}

		static long n_GetNumOfBytesToFirstChild (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.IContainerBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NumOfBytesToFirstChild;
		}
#pragma warning restore 0169

		IntPtr id_getNumOfBytesToFirstChild;
		public unsafe long NumOfBytesToFirstChild {
			get {
				if (id_getNumOfBytesToFirstChild == IntPtr.Zero)
					id_getNumOfBytesToFirstChild = JNIEnv.GetMethodID (class_ref, "getNumOfBytesToFirstChild", "()J");
				// The descriptor "()J" is a Java long, which is 64 bits like the C# long, so the
				// value needs no conversion.
				return JNIEnv.CallLongMethod (Handle, id_getNumOfBytesToFirstChild);
			}
		}

		static Delegate cb_getParent;
#pragma warning disable 0169
		static Delegate GetGetParentHandler ()
		{
			if (cb_getParent == null)
				cb_getParent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParent);
			return cb_getParent;
		}

		static IntPtr n_GetParent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.IContainerBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Parent);
		}
#pragma warning restore 0169

		static Delegate cb_setParent_Lcom_coremedia_iso_boxes_ContainerBox_;
#pragma warning disable 0169
		static Delegate GetSetParent_Lcom_coremedia_iso_boxes_ContainerBox_Handler ()
		{
			if (cb_setParent_Lcom_coremedia_iso_boxes_ContainerBox_ == null)
				cb_setParent_Lcom_coremedia_iso_boxes_ContainerBox_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetParent_Lcom_coremedia_iso_boxes_ContainerBox_);
			return cb_setParent_Lcom_coremedia_iso_boxes_ContainerBox_;
		}

		static void n_SetParent_Lcom_coremedia_iso_boxes_ContainerBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.IContainerBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The parent argument is resolved to its existing managed peer, or wrapped without
			// ownership, before it is assigned.
			global::Com.Coremedia.Iso.Boxes.IContainerBox p0 = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainerBox> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Parent = p0;
		}
#pragma warning restore 0169

		IntPtr id_getParent;
		IntPtr id_setParent_Lcom_coremedia_iso_boxes_ContainerBox_;
		public unsafe global::Com.Coremedia.Iso.Boxes.IContainerBox Parent {
			get {
				if (id_getParent == IntPtr.Zero)
					id_getParent = JNIEnv.GetMethodID (class_ref, "getParent", "()Lcom/coremedia/iso/boxes/ContainerBox;");
				return global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainerBox> (JNIEnv.CallObjectMethod (Handle, id_getParent), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (id_setParent_Lcom_coremedia_iso_boxes_ContainerBox_ == IntPtr.Zero)
					id_setParent_Lcom_coremedia_iso_boxes_ContainerBox_ = JNIEnv.GetMethodID (class_ref, "setParent", "(Lcom/coremedia/iso/boxes/ContainerBox;)V");
				// The value goes straight into the JValue, which reads the object's existing
				// handle. No local reference is created, so unlike the Boxes setter there is
				// nothing to delete afterwards.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setParent_Lcom_coremedia_iso_boxes_ContainerBox_, __args);
			}
		}

		static Delegate cb_getBoxes_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetGetBoxes_Ljava_lang_Class_Handler ()
		{
			if (cb_getBoxes_Ljava_lang_Class_ == null)
				cb_getBoxes_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBoxes_Ljava_lang_Class_);
			return cb_getBoxes_Ljava_lang_Class_;
		}

		static IntPtr n_GetBoxes_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.IContainerBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The non-generic JavaList is used because this overload's Java return type is a raw
			// List. The result is handed to Java as a new local reference.
			IntPtr __ret = JavaList.ToLocalJniHandle (__this.GetBoxes (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getBoxes_Ljava_lang_Class_;
		/// <summary>
		/// This is one of two Java getBoxes overloads that take a Class. JNI tells them apart by
		/// descriptor, so each keeps its own cached ID. Using the wrong descriptor would resolve
		/// the wrong overload or fail the lookup.
		/// </summary>
		public unsafe global::System.Collections.IList GetBoxes (global::Java.Lang.Class p0)
		{
			if (id_getBoxes_Ljava_lang_Class_ == IntPtr.Zero)
				id_getBoxes_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "getBoxes", "(Ljava/lang/Class;)Ljava/util/List;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The returned list is an untyped IList. The wrapper takes over the local reference,
			// and elements are not converted to IBox here.
			global::System.Collections.IList __ret = JavaList.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getBoxes_Ljava_lang_Class_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_getBoxes_Ljava_lang_Class_Z;
#pragma warning disable 0169
		static Delegate GetGetBoxes_Ljava_lang_Class_ZHandler ()
		{
			if (cb_getBoxes_Ljava_lang_Class_Z == null)
				cb_getBoxes_Ljava_lang_Class_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_GetBoxes_Ljava_lang_Class_Z);
			return cb_getBoxes_Ljava_lang_Class_Z;
		}

		static IntPtr n_GetBoxes_Ljava_lang_Class_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Coremedia.Iso.Boxes.IContainerBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JavaList.ToLocalJniHandle (__this.GetBoxes (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getBoxes_Ljava_lang_Class_Z;
		public unsafe global::System.Collections.IList GetBoxes (global::Java.Lang.Class p0, bool p1)
		{
			if (id_getBoxes_Ljava_lang_Class_Z == IntPtr.Zero)
				id_getBoxes_Ljava_lang_Class_Z = JNIEnv.GetMethodID (class_ref, "getBoxes", "(Ljava/lang/Class;Z)Ljava/util/List;");
			// Two JValues appear in descriptor order: the Class, then the bool that maps to the
			// Java boolean 'Z'. Swapping them would pass mismatched types to the Java method.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// The untyped list result takes over the local reference, as in the one-argument
			// overload.
			global::System.Collections.IList __ret = JavaList.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getBoxes_Ljava_lang_Class_Z, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_getSize;
#pragma warning disable 0169
		static Delegate GetGetSizeHandler ()
		{
			if (cb_getSize == null)
				cb_getSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSize);
			return cb_getSize;
		}

		static long n_GetSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.IContainerBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the managed Size, and Java receives the 64-bit value directly.
			return __this.Size;
		}
#pragma warning restore 0169

		IntPtr id_getSize;
		public unsafe long Size {
			get {
				if (id_getSize == IntPtr.Zero)
					id_getSize = JNIEnv.GetMethodID (class_ref, "getSize", "()J");
				// The size is read from Java on every access; only the method ID is cached.
				return JNIEnv.CallLongMethod (Handle, id_getSize);
			}
		}

		static Delegate cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.IContainerBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString creates a Java string local reference from the managed Type, and that
			// reference is returned to Java.
			return JNIEnv.NewString (__this.Type);
		}
#pragma warning restore 0169

		IntPtr id_getType;
		public unsafe string Type {
			get {
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Ljava/lang/String;");
				// GetString copies the Java string into a managed string and, through
				// TransferLocalRef, releases the local reference that the call returned.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getType), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;
#pragma warning disable 0169
		static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
				cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetBox_Ljava_nio_channels_WritableByteChannel_);
			return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		}

		static void n_GetBox_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.IContainerBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The channel is wrapped through the IWritableByteChannel interface without taking
			// ownership, then passed to the managed GetBox.
			global::Java.Nio.Channels.IWritableByteChannel p0 = global::Java.Lang.Object.GetObject<Java.Nio.Channels.IWritableByteChannel> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.GetBox (p0);
		}
#pragma warning restore 0169

		IntPtr id_getBox_Ljava_nio_channels_WritableByteChannel_;
		/// <summary>
		/// A void Java call that receives the channel as its only argument. Nothing comes back, so
		/// no reference needs managing after the call.
		/// </summary>
		public unsafe void GetBox (global::Java.Nio.Channels.IWritableByteChannel p0)
		{
			if (id_getBox_Ljava_nio_channels_WritableByteChannel_ == IntPtr.Zero)
				id_getBox_Ljava_nio_channels_WritableByteChannel_ = JNIEnv.GetMethodID (class_ref, "getBox", "(Ljava/nio/channels/WritableByteChannel;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_getBox_Ljava_nio_channels_WritableByteChannel_, __args);
		}

		static Delegate cb_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
#pragma warning disable 0169
		static Delegate GetParse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler ()
		{
			if (cb_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == null)
				cb_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, long, IntPtr>) n_Parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_);
			return cb_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		}

		/// <summary>
		/// The long argument arrives as a plain value. Only the three object arguments need
		/// resolving to managed peers, all without ownership, before they are forwarded in the same
		/// order.
		/// </summary>
		static void n_Parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, long p2, IntPtr native_p3)
		{
			global::Com.Coremedia.Iso.Boxes.IContainerBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.Channels.IReadableByteChannel p0 = global::Java.Lang.Object.GetObject<Java.Nio.Channels.IReadableByteChannel> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer p1 = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Coremedia.Iso.IBoxParser p3 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			__this.Parse (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		/// <summary>
		/// Parse forwards to the Java method "parse" with four arguments, packed in descriptor
		/// order: the readable channel, the ByteBuffer, the long 'J', and the BoxParser.
		/// </summary>
		public unsafe void Parse (global::Java.Nio.Channels.IReadableByteChannel p0, global::Java.Nio.ByteBuffer p1, long p2, global::Com.Coremedia.Iso.IBoxParser p3)
		{
			if (id_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == IntPtr.Zero)
				id_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNIEnv.GetMethodID (class_ref, "parse", "(Ljava/nio/channels/ReadableByteChannel;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V");
			// The four slots must follow the descriptor exactly. The long sits third, so moving it
			// would make Java read an object slot as a long.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod (Handle, id_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_, __args);
		}

		/// <summary>
		/// A static class reference, looked up by the interface name when the type is first
		/// initialized. It is used only by Validate's instance check, while the per-instance
		/// class_ref drives method lookups.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/coremedia/iso/boxes/ContainerBox");

		/// <summary>
		/// Reports the instance's concrete class to the Java.Lang.Object base, which uses it
		/// together with ThresholdType for its JNI calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			// Reports this invoker as the managed type paired with that class.
			get { return typeof (IContainerBoxInvoker); }
		}

	}
}
