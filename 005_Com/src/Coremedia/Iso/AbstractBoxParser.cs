/*
 * Binds two Java classes to .NET through JNI. AbstractBoxParser lets .NET subclasses implement
 * createBox and getClassForFourCc. Java reaches them through registered handler delegates and
 * static n_ callbacks that turn JNI handles into managed values. ParseBox works the other way and
 * calls the Java method. Ascii exposes two static conversions between byte arrays and strings;
 * each turns its argument into a JNI local reference, calls the Java static method and converts
 * the result back. Class and method IDs are looked up on first use and cached in static fields
 * that all instances share.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso']/class[@name='AbstractBoxParser']"
	[global::Android.Runtime.Register ("com/coremedia/iso/AbstractBoxParser", DoNotGenerateAcw=true)]
	public abstract class AbstractBoxParser : global::Java.Lang.Object, global::Com.Coremedia.Iso.IBoxParser {
		/// <summary>
		/// Starts as IntPtr.Zero and is filled by the first read of class_ref.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass writes the handle it finds into java_class_handle through the ref
				// argument, so later reads use the stored value.
				return JNIEnv.FindClass ("com/coremedia/iso/AbstractBoxParser", ref java_class_handle);
			}
		}

		/// <summary>
		/// ParseBox compares GetType() with ThresholdType to choose virtual or nonvirtual dispatch,
		/// and then calls through ThresholdClass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AbstractBoxParser); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the base class whether this wrapper takes
		/// over the JNI reference it is given.
		/// </summary>
		protected AbstractBoxParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)  { }

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso']/class[@name='AbstractBoxParser']/constructor[@name='AbstractBoxParser' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public AbstractBoxParser ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached, so no second Java instance
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a .NET subclass the Java object is built from the subclass type, so Java
				// calls land on its overrides. Only the exact bound type uses the cached <init> ID
				// on class_ref.
				if (GetType () != typeof (AbstractBoxParser)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up once and kept in a static shared by every
				// instance.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// SetHandle runs between StartCreateInstance and FinishCreateInstance, so the
				// wrapper already holds the handle while the Java constructor runs.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Java calls this abstract method through the handler named in the Register attribute,
		/// which ends in n_CreateBox_....
		/// </summary>
		[Register ("createBox", "(Ljava/lang/String;[BLjava/lang/String;)Lcom/coremedia/iso/boxes/Box;", "GetCreateBox_Ljava_lang_String_arrayBLjava_lang_String_Handler")]
		public abstract global::Com.Coremedia.Iso.Boxes.IBox CreateBox (string? p0, byte[]? p1, string? p2);

#pragma warning disable 0169
		/// <summary>
		/// Stays null until the handler getter first runs; after that the same delegate is reused.
		/// </summary>
		static Delegate cb_createBox_Ljava_lang_String_arrayBLjava_lang_String_;
#pragma warning restore 0169

		/// <summary>
		/// The Func signature takes five IntPtr arguments and returns one: the JNI env, the Java
		/// this, three parameters, and the returned reference.
		/// </summary>
		static Delegate GetCreateBox_Ljava_lang_String_arrayBLjava_lang_String_Handler ()
		{
			if (cb_createBox_Ljava_lang_String_arrayBLjava_lang_String_ == null)
				cb_createBox_Ljava_lang_String_arrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateBox_Ljava_lang_String_arrayBLjava_lang_String_);
			return cb_createBox_Ljava_lang_String_arrayBLjava_lang_String_;
		}

		static IntPtr n_CreateBox_Ljava_lang_String_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Finds the managed object for the Java this without taking ownership of the
			// reference.
			global::Com.Coremedia.Iso.AbstractBoxParser __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.AbstractBoxParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java byte array into a new managed array.
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Coremedia.Iso.Boxes.IBox __ret = __this.CreateBox (p0, p1, p2);
			// Writes any in-place changes the override made to the managed copy back into the Java
			// array, so the Java caller sees them. A null array is skipped.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			// The managed result goes back to Java as a new local JNI reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		[Register ("getClassForFourCc", "(Ljava/lang/String;[BLjava/lang/String;)Ljava/lang/Class;", "GetGetClassForFourCc_Ljava_lang_String_arrayBLjava_lang_String_Handler")]
		public abstract global::Java.Lang.Class? GetClassForFourCc (string? p0, byte[]? p1, string? p2);

#pragma warning disable 0169
		static Delegate cb_getClassForFourCc_Ljava_lang_String_arrayBLjava_lang_String_;
#pragma warning restore 0169

		static Delegate GetGetClassForFourCc_Ljava_lang_String_arrayBLjava_lang_String_Handler ()
		{
			if (cb_getClassForFourCc_Ljava_lang_String_arrayBLjava_lang_String_ == null)
				cb_getClassForFourCc_Ljava_lang_String_arrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetClassForFourCc_Ljava_lang_String_arrayBLjava_lang_String_);
			return cb_getClassForFourCc_Ljava_lang_String_arrayBLjava_lang_String_;
		}

		/// <summary>
		/// Marshals arguments exactly like n_CreateBox_..., including the write-back of the byte
		/// array, but returns a Java Class.
		/// </summary>
		static IntPtr n_GetClassForFourCc_Ljava_lang_String_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Coremedia.Iso.AbstractBoxParser __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.AbstractBoxParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class? __ret = __this.GetClassForFourCc (p0, p1, p2);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

#pragma warning disable 0169
		/// <summary>
		/// Lets Java calls to parseBox reach a managed override of the virtual ParseBox.
		/// </summary>
		static Delegate cb_parseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_;
#pragma warning restore 0169

		static Delegate GetParseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_Handler ()
		{
			if (cb_parseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_ == null)
				cb_parseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ParseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_);
			return cb_parseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_;
		}

		/// <summary>
		/// Wraps the channel and the parent without taking ownership, then dispatches through the
		/// virtual ParseBox, so an override runs when one exists.
		/// </summary>
		static IntPtr n_ParseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteChannel, IntPtr native_parent)
		{
			global::Com.Coremedia.Iso.AbstractBoxParser __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.AbstractBoxParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.Channels.IReadableByteChannel? byteChannel = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IReadableByteChannel> (native_byteChannel, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.Boxes.IContainerBox? parent = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainerBox> (native_parent, JniHandleOwnership.DoNotTransfer);
			// The null-forgiving operators only silence warnings; a null channel or parent still
			// reaches ParseBox as null.
			global::Com.Coremedia.Iso.Boxes.IBox __ret = __this.ParseBox (byteChannel!, parent!);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		static IntPtr id_parseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso']/class[@name='AbstractBoxParser']/method[@name='parseBox' and count(parameter)=2 and parameter[1][@type='java.nio.channels.ReadableByteChannel'] and parameter[2][@type='com.coremedia.iso.boxes.ContainerBox']]"
		[Register ("parseBox", "(Ljava/nio/channels/ReadableByteChannel;Lcom/coremedia/iso/boxes/ContainerBox;)Lcom/coremedia/iso/boxes/Box;", "GetParseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_Handler")]
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox ParseBox (global::Java.Nio.Channels.IReadableByteChannel byteChannel, global::Com.Coremedia.Iso.Boxes.IContainerBox parent)
		{
			// The method ID is cached on first call and used only in the virtual-dispatch branch
			// below.
			if (id_parseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_ == IntPtr.Zero)
				id_parseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_ = JNIEnv.GetMethodID (class_ref, "parseBox", "(Ljava/nio/channels/ReadableByteChannel;Lcom/coremedia/iso/boxes/ContainerBox;)Lcom/coremedia/iso/boxes/Box;");
			// The two JNI arguments live on the stack, which is why the method is unsafe.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (byteChannel);
			__args [1] = new JValue (parent);
			global::Com.Coremedia.Iso.Boxes.IBox __ret;
			// The exact bound type uses a normal virtual Java call. A managed subclass calls the
			// Java implementation nonvirtually on ThresholdClass, so a base.ParseBox call inside
			// an override runs Java's code rather than coming back to the override. That branch
			// looks up its method ID on every call.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_parseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parseBox", "(Ljava/nio/channels/ReadableByteChannel;Lcom/coremedia/iso/boxes/ContainerBox;)Lcom/coremedia/iso/boxes/Box;"), __args), JniHandleOwnership.TransferLocalRef);
			// The wrapper took ownership of the returned local reference through TransferLocalRef.
			return __ret;
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso']/class[@name='Ascii']"
	[global::Android.Runtime.Register ("com/coremedia/iso/Ascii", DoNotGenerateAcw=true)]
	public sealed class Ascii : global::Java.Lang.Object {
		/// <summary>
		/// Cached handle for com/coremedia/iso/Ascii, filled on the first read of class_ref.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/Ascii", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Ascii); }
		}

		/// <summary>
		/// Internal, so only this assembly can wrap an existing Ascii reference.
		/// </summary>
		internal Ascii (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)  { }

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso']/class[@name='Ascii']/constructor[@name='Ascii' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public Ascii ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Same split as in AbstractBoxParser: subclasses are built from their own type,
				// and the exact type uses the cached <init> ID.
				if (GetType () != typeof (Ascii)) {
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

		static IntPtr id_convert_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso']/class[@name='Ascii']/method[@name='convert' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("convert", "([B)Ljava/lang/String;", "")]
		public unsafe static string? Convert (byte[]? b)
		{
			// The static method ID for convert(byte[]) is cached separately from the string
			// overload, because the two overloads have different signatures.
			if (id_convert_arrayB == IntPtr.Zero)
				id_convert_arrayB = JNIEnv.GetStaticMethodID (class_ref, "convert", "([B)Ljava/lang/String;");
			// NewArray copies b into a new Java array and returns a local reference.
			IntPtr native_b = JNIEnv.NewArray (b);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_b);
				// GetString takes ownership of the returned local reference and produces a managed
				// string.
				string? __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_convert_arrayB, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// The finally block runs even when the Java call throws. It copies the Java array
				// back into b and then releases its local reference.
				if (b != null) {
					JNIEnv.CopyArray (native_b, b);
					JNIEnv.DeleteLocalRef (native_b);
				}
			}
		}

		static IntPtr id_convert_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso']/class[@name='Ascii']/method[@name='convert' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("convert", "(Ljava/lang/String;)[B", "")]
		public unsafe static byte[]? Convert (string? s)
		{
			if (id_convert_Ljava_lang_String_ == IntPtr.Zero)
				id_convert_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "convert", "(Ljava/lang/String;)[B");
			// The Java string is a local reference, and the finally block below always deletes it.
			IntPtr native_s = JNIEnv.NewString (s);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_s);
				// GetArray copies the returned Java byte array into a new managed array and
				// releases the local reference it was given.
				byte[]? __ret = (byte[]?) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_convert_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_s);
			}
		}

	}
}
