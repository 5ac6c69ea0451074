/*
 * Exposes a Java box class to C#. Its Java methods read, write and parse a byte-array payload and
 * a byte-array system identifier, and each member here forwards through JNI to the Java object
 * behind Handle. Each instance method looks up its Java method ID once, caches it in a static
 * field, and then calls either virtually or non-virtually depending on whether the managed
 * instance is exactly this type or a C# subclass. The n_ callbacks run the other way: Java reaches
 * a C# override through the handler named in each Register attribute, and the callback finds the
 * managed peer and calls the override. Byte arrays cross the boundary as copies, so the array
 * methods copy data back after the call to keep both sides in step.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Java.Nio;
using Java.Lang;


namespace Com.Googlecode.Mp4parser.Boxes.Cenc
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.cenc']/class[@name='ProtectionSystemSpecificHeaderBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/cenc/ProtectionSystemSpecificHeaderBox", DoNotGenerateAcw=true)]
	public partial class ProtectionSystemSpecificHeaderBox : AbstractFullBox {

		/// <summary>
		/// Cached JNI field ID for the Java static field OMA2_SYSTEM_ID; zero means not yet looked
		/// up, and either accessor fills it on first use.
		/// </summary>
		static IntPtr OMA2_SYSTEM_ID_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.cenc']/class[@name='ProtectionSystemSpecificHeaderBox']/field[@name='OMA2_SYSTEM_ID']"
		[Register ("OMA2_SYSTEM_ID")]
		public static IList<byte> Oma2SystemId {
			get {
				// "[B" is the JNI signature of a byte array, so the lookup fails if the Java field
				// has any other type.
				if (OMA2_SYSTEM_ID_jfieldId == IntPtr.Zero)
					OMA2_SYSTEM_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OMA2_SYSTEM_ID", "[B");
				// TransferLocalRef hands the local reference returned by GetStaticObjectField to
				// the new wrapper, which then owns releasing it.
				return JavaArray<byte>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, OMA2_SYSTEM_ID_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (OMA2_SYSTEM_ID_jfieldId == IntPtr.Zero)
					OMA2_SYSTEM_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OMA2_SYSTEM_ID", "[B");
				// Converts the managed list into a new Java byte array held by a local reference
				// that this setter owns until the finally block.
				IntPtr native_value = JavaArray<byte>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, OMA2_SYSTEM_ID_jfieldId, native_value);
				} finally {
					// Deleting in finally frees the local reference even when SetStaticField
					// throws; without it, repeated sets on one thread would keep filling its local
					// reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same lazily cached field ID scheme as above, for PLAYREADY_SYSTEM_ID; the getter and
		/// setter keep the same reference ownership rules.
		/// </summary>
		static IntPtr PLAYREADY_SYSTEM_ID_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.cenc']/class[@name='ProtectionSystemSpecificHeaderBox']/field[@name='PLAYREADY_SYSTEM_ID']"
		[Register ("PLAYREADY_SYSTEM_ID")]
		public static IList<byte> PlayreadySystemId {
			get {
				if (PLAYREADY_SYSTEM_ID_jfieldId == IntPtr.Zero)
					PLAYREADY_SYSTEM_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PLAYREADY_SYSTEM_ID", "[B");
				return JavaArray<byte>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, PLAYREADY_SYSTEM_ID_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PLAYREADY_SYSTEM_ID_jfieldId == IntPtr.Zero)
					PLAYREADY_SYSTEM_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PLAYREADY_SYSTEM_ID", "[B");
				IntPtr native_value = JavaArray<byte>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, PLAYREADY_SYSTEM_ID_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Holds the Java class reference once found; FindClass fills it through the ref argument
		/// on first use and returns the cached value afterwards.
		/// </summary>
		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/cenc/ProtectionSystemSpecificHeaderBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let each method below tell an instance of exactly this
		/// type from a C# subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ProtectionSystemSpecificHeaderBox); }
		}

		/// <summary>
		/// Used when a Java object already exists and a managed peer must wrap it; transfer says
		/// whether this wrapper takes over the given reference.
		/// </summary>
		protected ProtectionSystemSpecificHeaderBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor, looked up only on the path that builds a
		/// plain instance.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.cenc']/class[@name='ProtectionSystemSpecificHeaderBox']/constructor[@name='ProtectionSystemSpecificHeaderBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ProtectionSystemSpecificHeaderBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached to this peer, so creating
			// another one here would leave that object unbound.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a C# subclass the Java instance is created from the managed type, so the
				// Java object belongs to a class that routes overridden methods back into C#. The
				// Java class's own constructor ID does not apply on that path.
				if (GetType () != typeof (ProtectionSystemSpecificHeaderBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Plain instance: allocate the Java object with the cached constructor ID, bind
				// the handle with SetHandle, then finish construction on that handle.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}


		/// <summary>
		/// Delegate cache for the Java-to-C# path of getContentSize; it is built once and returned
		/// on every later request.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Entry point Java uses when getContentSize is overridden in C#. It maps the raw this
		/// pointer to the existing managed peer without taking ownership, then reads the override's
		/// ContentSize.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Cenc.ProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Cenc.ProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContentSize;
		}
#pragma warning restore 0169

		static IntPtr id_getContentSize;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.cenc']/class[@name='ProtectionSystemSpecificHeaderBox']/method[@name='getContentSize' and count(parameter)=0]"
		protected override  long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {

					// When the instance is exactly this type, a virtual call lets Java dispatch
					// normally. For a subclass, a non-virtual call runs the Java implementation,
					// so a C# override that calls base does not loop back into itself through
					// Java.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-C# path of _parseDetails, filled on first request.
		/// </summary>
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Cenc.ProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Cenc.ProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The buffer reference belongs to the Java caller, hence DoNotTransfer; the managed
			// wrapper must not release it.
			global::Java.Nio.ByteBuffer? content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for _parseDetails(ByteBuffer); the ID is cached, but the non-virtual branch
		/// below looks its ID up again on each call.
		/// </summary>
		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.cenc']/class[@name='ProtectionSystemSpecificHeaderBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		public unsafe override void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			if (id__parseDetails_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id__parseDetails_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "_parseDetails", "(Ljava/nio/ByteBuffer;)V");
			try {
				// A single stack-allocated JNI argument slot carries the buffer reference and
				// lives only for this call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (content);

				// Same dispatch rule as ContentSize. The Java method receives the very buffer
				// passed in, so its position and contents after the call are whatever the Java
				// parser leaves.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id__parseDetails_Ljava_nio_ByteBuffer_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "_parseDetails", "(Ljava/nio/ByteBuffer;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-C# path of the no-argument getContent.
		/// </summary>
		static Delegate cb_getContent;
#pragma warning disable 0169
		static Delegate GetGetContentHandler ()
		{
			if (cb_getContent == null)
				cb_getContent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContent);
			return cb_getContent;
		}

		static IntPtr n_GetContent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Cenc.ProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Cenc.ProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The override's managed array is copied into a new Java array, which becomes the
			// return value of the Java call.
			return JNIEnv.NewArray (__this.GetContent ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getContent returning byte[].
		/// </summary>
		static IntPtr id_getContent;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.cenc']/class[@name='ProtectionSystemSpecificHeaderBox']/method[@name='getContent' and count(parameter)=0]"
		[Register ("getContent", "()[B", "GetGetContentHandler")]
		public virtual unsafe byte[] GetContent ()
		{
			if (id_getContent == IntPtr.Zero)
				id_getContent = JNIEnv.GetMethodID (class_ref, "getContent", "()[B");
			try {

				// GetArray copies the returned Java array into a new managed byte[] and, with
				// TransferLocalRef, releases the local reference, so later changes to the result
				// do not reach the Java box.
				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getContent), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContent", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-C# path of getContent(ByteBuffer).
		/// </summary>
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Cenc.ProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Cenc.ProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			// Java's getContent(ByteBuffer) arrives here for C# overrides, and the override writes
			// into the same Java buffer the caller passed.
			__this.GetContent (byteBuffer!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the overload of getContent that writes into a ByteBuffer.
		/// </summary>
		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.cenc']/class[@name='ProtectionSystemSpecificHeaderBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected unsafe override void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			if (id_getContent_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_getContent_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "getContent", "(Ljava/nio/ByteBuffer;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The buffer is passed by reference, so data the Java method puts into it is
				// visible through byteBuffer after the call.
				__args [0] = new JValue (byteBuffer);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_getContent_Ljava_nio_ByteBuffer_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContent", "(Ljava/nio/ByteBuffer;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-C# path of getSystemId.
		/// </summary>
		static Delegate cb_getSystemId;
#pragma warning disable 0169
		static Delegate GetGetSystemIdHandler ()
		{
			if (cb_getSystemId == null)
				cb_getSystemId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSystemId);
			return cb_getSystemId;
		}

		static IntPtr n_GetSystemId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Cenc.ProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Cenc.ProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed system ID is copied into a new Java array for the Java caller.
			return JNIEnv.NewArray (__this.GetSystemId ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getSystemId returning byte[].
		/// </summary>
		static IntPtr id_getSystemId;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.cenc']/class[@name='ProtectionSystemSpecificHeaderBox']/method[@name='getSystemId' and count(parameter)=0]"
		[Register ("getSystemId", "()[B", "GetGetSystemIdHandler")]
		public virtual unsafe byte[] GetSystemId ()
		{
			if (id_getSystemId == IntPtr.Zero)
				id_getSystemId = JNIEnv.GetMethodID (class_ref, "getSystemId", "()[B");
			try {

				// As with GetContent, the result is a managed copy of the Java array, and the
				// local reference is released by GetArray.
				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getSystemId), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSystemId", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-C# path of setContent.
		/// </summary>
		static Delegate cb_setContent_arrayB;
#pragma warning disable 0169
		static Delegate GetSetContent_arrayBHandler ()
		{
			if (cb_setContent_arrayB == null)
				cb_setContent_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetContent_arrayB);
			return cb_setContent_arrayB;
		}

		static void n_SetContent_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Cenc.ProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Cenc.ProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a managed one for the override; a null Java array reaches
			// the override as null.
			byte[]? content = (byte[]?) JNIEnv.GetArray (native_content, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetContent (content!);
			// After the override returns, its managed array, which it may have changed in place,
			// is copied back into the caller's Java array, so in-place edits are seen on the Java
			// side.
			if (content != null)
				JNIEnv.CopyArray (content, native_content);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setContent(byte[]).
		/// </summary>
		static IntPtr id_setContent_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.cenc']/class[@name='ProtectionSystemSpecificHeaderBox']/method[@name='setContent' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setContent", "([B)V", "GetSetContent_arrayBHandler")]
		public virtual unsafe void SetContent (byte[] content)
		{
			if (id_setContent_arrayB == IntPtr.Zero)
				id_setContent_arrayB = JNIEnv.GetMethodID (class_ref, "setContent", "([B)V");
			// Java receives a copy of content in a new Java array, not the managed array itself.
			IntPtr native_content = JNIEnv.NewArray (content);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_content);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setContent_arrayB, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setContent", "([B)V"), __args);
			} finally {
				// Copies the Java array, which the Java method may have changed, back into
				// content, then frees the local reference. Both steps are skipped when content is
				// null.
				if (content != null) {
					JNIEnv.CopyArray (native_content, content);
					JNIEnv.DeleteLocalRef (native_content);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-C# path of setSystemId.
		/// </summary>
		static Delegate cb_setSystemId_arrayB;
#pragma warning disable 0169
		static Delegate GetSetSystemId_arrayBHandler ()
		{
			if (cb_setSystemId_arrayB == null)
				cb_setSystemId_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSystemId_arrayB);
			return cb_setSystemId_arrayB;
		}

		static void n_SetSystemId_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_systemId)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Cenc.ProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Cenc.ProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The override gets a managed copy of the caller's Java array; a null Java array
			// reaches the override as null.
			byte[]? systemId = (byte[]?) JNIEnv.GetArray (native_systemId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetSystemId (systemId!);
			// Writes any in-place changes by the override back into the caller's Java array.
			if (systemId != null)
				JNIEnv.CopyArray (systemId, native_systemId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setSystemId(byte[]).
		/// </summary>
		static IntPtr id_setSystemId_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.cenc']/class[@name='ProtectionSystemSpecificHeaderBox']/method[@name='setSystemId' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setSystemId", "([B)V", "GetSetSystemId_arrayBHandler")]
		public virtual unsafe void SetSystemId (byte[] systemId)
		{
			if (id_setSystemId_arrayB == IntPtr.Zero)
				id_setSystemId_arrayB = JNIEnv.GetMethodID (class_ref, "setSystemId", "([B)V");
			// Java receives a copy of systemId in a new local Java array owned by this method.
			IntPtr native_systemId = JNIEnv.NewArray (systemId);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_systemId);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setSystemId_arrayB, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSystemId", "([B)V"), __args);
			} finally {
				// Syncs the Java array back into systemId and frees the local reference; a null
				// systemId skips both steps.
				if (systemId != null) {
					JNIEnv.CopyArray (native_systemId, systemId);
					JNIEnv.DeleteLocalRef (native_systemId);
				}
			}
		}

	}
}
