/*
 * Exposes a Java box class to .NET through JNI, so managed code can call its methods and Java can
 * call back into managed subclasses. Each call from .NET looks up and caches a JNI method ID, then
 * calls virtually or non-virtually depending on whether the runtime type equals ThresholdType.
 * Calls from Java arrive through static n_ methods, whose delegates the Get...Handler methods
 * named in each Register attribute build lazily; these resolve the managed peer from the JNI
 * handle and invoke the matching member. class_ref and every cached ID are static, shared by all
 * instances and filled on first use.
 */
using Android.Runtime;
using System;

namespace Com.Googlecode.Mp4parser
{
	/// <summary>
	/// The Register attribute ties this type to the Java class path; DoNotGenerateAcw set to true
	/// means no Java callable wrapper is produced for this class itself, so the existing Java class
	/// is used as is.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/AbstractBox", DoNotGenerateAcw=true)]
	public abstract class AbstractBox : global::Java.Lang.Object, global::Com.Coremedia.Iso.Boxes.IBox
	{
		/// <summary>
		/// Subclasses supply the content size; Java reaches this getter through
		/// GetGetContentSizeHandler and n_GetContentSize, so a managed override answers calls made
		/// on the Java side.
		/// </summary>
		protected abstract long ContentSize {
			[global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get;
		}

		/// <summary>
		/// Java dispatches into this abstract method through n__parseDetails_Ljava_nio_ByteBuffer_,
		/// which wraps the incoming buffer handle without taking ownership before calling the
		/// subclass override.
		/// </summary>
		[global::Android.Runtime.Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		public abstract void _parseDetails (global::Java.Nio.ByteBuffer p0);

		/// <summary>
		/// Protected and abstract, yet still reachable from Java through the handler named in the
		/// attribute, which wraps the Java buffer and calls the subclass override.
		/// </summary>
		[global::Android.Runtime.Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected abstract void GetContent (global::Java.Nio.ByteBuffer p0);

		/// <summary>
		/// JNI field ID for the Java static int field; it stays zero until the first get or set of
		/// MemMapThreshold, and either accessor may fill it.
		/// </summary>
		static IntPtr MEM_MAP_THRESHOLD_jfieldId;

		[global::Android.Runtime.Register ("MEM_MAP_THRESHOLD")]
		public static int MemMapThreshold {
			get {
				if (MEM_MAP_THRESHOLD_jfieldId == IntPtr.Zero)
					MEM_MAP_THRESHOLD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MEM_MAP_THRESHOLD", "I");
				return JNIEnv.GetStaticIntField (class_ref, MEM_MAP_THRESHOLD_jfieldId);
			}
			set {
				if (MEM_MAP_THRESHOLD_jfieldId == IntPtr.Zero)
					MEM_MAP_THRESHOLD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MEM_MAP_THRESHOLD", "I");
				JNIEnv.SetStaticField (class_ref, MEM_MAP_THRESHOLD_jfieldId, value);
			}
		}

		/// <summary>
		/// Class handle that JNIEnv.FindClass fills on the first access of class_ref; later
		/// accesses pass the same field and reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/AbstractBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType drive the dispatch choice in every instance member
		/// below: GetType() equal to ThresholdType selects a virtual JNI call, and any other type
		/// selects a non-virtual call pinned to this Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AbstractBox); }
		}

		/// <summary>
		/// Used when wrapping an existing Java object; transfer says whether this wrapper takes
		/// over the given reference or leaves it with the caller.
		/// </summary>
		protected AbstractBox (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached constructor ID for the String overload, used only when the exact runtime type is
		/// AbstractBox.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_;
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		protected unsafe AbstractBox (string type)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and this managed peer is
			// being attached to it, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// The managed string becomes a JNI local reference, released in the finally block
			// whether or not construction throws.
			IntPtr native_type = JNIEnv.NewString (type);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_type);
				// For a managed subclass, the Java instance is created from the subclass type, so
				// the Java side gets a peer class that can forward overridden methods back to
				// .NET; StartCreateInstance allocates the object and FinishCreateInstance runs the
				// constructor with the same arguments.
				if (GetType () != typeof (AbstractBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (
								GetType (), "(Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", __args);
					return;
				}

				// Reached only when the runtime type is exactly AbstractBox; the constructor ID is
				// looked up once and kept in the static field.
				if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_type);
			}
		}

		/// <summary>
		/// Cached constructor ID for the String and byte[] overload, used on the same exact-type
		/// path as the single-argument constructor.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_arrayB;
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;[B)V", "")]
		protected unsafe AbstractBox (string type, byte[] userType)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_type = JNIEnv.NewString (type);
			// The byte array is copied into a new Java array here; both local references are
			// released in the finally block.
			IntPtr native_userType = JNIEnv.NewArray (userType);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_type);
				__args [1] = new JValue (native_userType);
				if (GetType () != typeof (AbstractBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (
								GetType (), "(Ljava/lang/String;[B)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;[B)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_String_arrayB == IntPtr.Zero)
					id_ctor_Ljava_lang_String_arrayB = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;[B)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_arrayB, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_arrayB, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_type);
				// After the Java constructor has run, the Java array contents are copied back into
				// userType, so changes made on the Java side appear in the caller's array; with a
				// null userType neither the copy nor the delete happens.
				if (userType != null) {
					JNIEnv.CopyArray (native_userType, userType);
					JNIEnv.DeleteLocalRef (native_userType);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-.NET path of getContentSize; GetGetContentSizeHandler
		/// builds it on the first request and returns that same instance afterwards.
		/// </summary>
		static Delegate cb_getContentSize;
		#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given in the Register attribute on ContentSize
		/// rather than through a direct call.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the handle belongs to the Java caller, so the wrapper must not
			// release it.
			global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Same lazy delegate cache pattern as cb_getContentSize, here for isParsed.
		/// </summary>
		static Delegate cb_isParsed;
		#pragma warning disable 0169
		static Delegate GetIsParsedHandler ()
		{
			if (cb_isParsed == null)
				cb_isParsed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsParsed);
			return cb_isParsed;
		}

		static bool n_IsParsed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsParsed;
		}
		#pragma warning restore 0169

		static IntPtr id_isParsed;
		public virtual bool IsParsed {
			[global::Android.Runtime.Register ("isParsed", "()Z", "GetIsParsedHandler")]
			get {
				if (id_isParsed == IntPtr.Zero)
					id_isParsed = JNIEnv.GetMethodID (class_ref, "isParsed", "()Z");
				// When the runtime type equals ThresholdType, a plain virtual call lets Java pick
				// the most derived implementation. Otherwise the call is made non-virtually
				// against ThresholdClass, so a managed subclass that overrides IsParsed and calls
				// base reaches the Java implementation instead of coming back through n_IsParsed.
				// The non-virtual branch looks up the method ID on each call instead of using
				// id_isParsed.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isParsed);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isParsed", "()Z"));
			}
		}

		/// <summary>
		/// Delegate cache for getIsoFile, filled on the first request by GetGetIsoFileHandler.
		/// </summary>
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
			global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands Java a new local reference to the returned IsoFile's Java
			// object, which the Java caller then owns.
			return JNIEnv.ToLocalJniHandle (__this.IsoFile);
		}
		#pragma warning restore 0169

		static IntPtr id_getIsoFile;
		public virtual global::Com.Coremedia.Iso.IsoFile IsoFile {
			[global::Android.Runtime.Register ("getIsoFile", "()Lcom/coremedia/iso/IsoFile;", "GetGetIsoFileHandler")]
			get {
				if (id_getIsoFile == IntPtr.Zero)
					id_getIsoFile = JNIEnv.GetMethodID (class_ref, "getIsoFile", "()Lcom/coremedia/iso/IsoFile;");
				// TransferLocalRef lets the returned wrapper take ownership of the local reference
				// produced by the Java call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IsoFile> (JNIEnv.CallObjectMethod (Handle, id_getIsoFile), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IsoFile> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIsoFile", "()Lcom/coremedia/iso/IsoFile;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getParent; the setter side has its own cache just below.
		/// </summary>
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
			global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Parent value goes back to Java as a new local reference, as in
			// n_GetIsoFile.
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

		static void n_SetParent_Lcom_coremedia_iso_boxes_ContainerBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parent)
		{
			global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming parent handle is wrapped as an IContainerBox without taking ownership,
			// then assigned through the Parent setter, so any managed override of the setter runs.
			global::Com.Coremedia.Iso.Boxes.IContainerBox parent = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainerBox> (native_parent, JniHandleOwnership.DoNotTransfer);
			__this.Parent = parent;
		}
		#pragma warning restore 0169

		static IntPtr id_getParent;
		static IntPtr id_setParent_Lcom_coremedia_iso_boxes_ContainerBox_;
		/// <summary>
		/// Getter and setter keep separate cached method IDs because they map to two different Java
		/// methods.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.IContainerBox Parent {
			[global::Android.Runtime.Register ("getParent", "()Lcom/coremedia/iso/boxes/ContainerBox;", "GetGetParentHandler")]
			get {
				if (id_getParent == IntPtr.Zero)
					id_getParent = JNIEnv.GetMethodID (class_ref, "getParent", "()Lcom/coremedia/iso/boxes/ContainerBox;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainerBox> (JNIEnv.CallObjectMethod (Handle, id_getParent), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainerBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getParent", "()Lcom/coremedia/iso/boxes/ContainerBox;")), JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setParent", "(Lcom/coremedia/iso/boxes/ContainerBox;)V", "GetSetParent_Lcom_coremedia_iso_boxes_ContainerBox_Handler")]
			set {
				if (id_setParent_Lcom_coremedia_iso_boxes_ContainerBox_ == IntPtr.Zero)
					id_setParent_Lcom_coremedia_iso_boxes_ContainerBox_ = JNIEnv.GetMethodID (class_ref, "setParent", "(Lcom/coremedia/iso/boxes/ContainerBox;)V");
				// The argument array lives on the stack only for the duration of this call, and
				// JValue carries the Java handle of value.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// The setter follows the same virtual or non-virtual rule as the getter, so a
				// subclass overriding only one accessor still reaches Java for the other.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setParent_Lcom_coremedia_iso_boxes_ContainerBox_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setParent", "(Lcom/coremedia/iso/boxes/ContainerBox;)V"), __args);
			}
		}

		/// <summary>
		/// Delegate cache for getSize, built once by GetGetSizeHandler.
		/// </summary>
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
			global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Size;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Size is read through JNI on every access; only the method ID is cached on the managed
		/// side.
		/// </summary>
		static IntPtr id_getSize;
		public virtual long Size {
			[global::Android.Runtime.Register ("getSize", "()J", "GetGetSizeHandler")]
			get {
				if (id_getSize == IntPtr.Zero)
					id_getSize = JNIEnv.GetMethodID (class_ref, "getSize", "()J");
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod  (Handle, id_getSize);
				else
					return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSize", "()J"));
			}
		}

		/// <summary>
		/// Delegate cache for getType, built once by GetGetTypeHandler.
		/// </summary>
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
			global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString converts the managed Type string into a new Java string local reference
			// that is returned to the Java caller.
			return JNIEnv.NewString (__this.Type);
		}
		#pragma warning restore 0169

		static IntPtr id_getType;
		public virtual string Type {
			[global::Android.Runtime.Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
			get {
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Ljava/lang/String;");
				// GetString turns the returned Java string into a .NET string and, because of
				// TransferLocalRef, frees the local reference afterwards.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getType), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the abstract _parseDetails, which is called only in the Java-to-.NET
		/// direction here.
		/// </summary>
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
		#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The buffer handle is wrapped with DoNotTransfer, so the Java caller keeps ownership
			// of its reference.
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (p0);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getBox, filled on first request by its handler method.
		/// </summary>
		static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		#pragma warning disable 0169
		static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
				cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetBox_Ljava_nio_channels_WritableByteChannel_);
			return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		}

		static void n_GetBox_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_os)
		{
			global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.Channels.IWritableByteChannel os = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_os, JniHandleOwnership.DoNotTransfer);
			__this.GetBox (os);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getBox, looked up on the first call from .NET.
		/// </summary>
		static IntPtr id_getBox_Ljava_nio_channels_WritableByteChannel_;
		[global::Android.Runtime.Register ("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler")]
		public virtual unsafe void GetBox (global::Java.Nio.Channels.IWritableByteChannel os)
		{
			if (id_getBox_Ljava_nio_channels_WritableByteChannel_ == IntPtr.Zero)
				id_getBox_Ljava_nio_channels_WritableByteChannel_ = JNIEnv.GetMethodID (class_ref, "getBox", "(Ljava/nio/channels/WritableByteChannel;)V");
			JValue* __args = stackalloc JValue [1];
			// The channel's Java handle is the single argument; it must match the one parameter in
			// the signature string.
			__args [0] = new JValue (os);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_getBox_Ljava_nio_channels_WritableByteChannel_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBox", "(Ljava/nio/channels/WritableByteChannel;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the abstract GetContent, again reachable from Java only through this
		/// handler path.
		/// </summary>
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
		#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Both handles arrive owned by Java, so neither wrapper takes over its reference before
		/// the subclass override runs.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getUserType, built once by GetGetUserTypeHandler.
		/// </summary>
		static Delegate cb_getUserType;
		#pragma warning disable 0169
		static Delegate GetGetUserTypeHandler ()
		{
			if (cb_getUserType == null)
				cb_getUserType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserType);
			return cb_getUserType;
		}

		static IntPtr n_GetUserType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed byte array returned by GetUserType into a new Java byte
			// array for the caller.
			return JNIEnv.NewArray (__this.GetUserType ());
		}
		#pragma warning restore 0169

		static IntPtr id_getUserType;
		[global::Android.Runtime.Register ("getUserType", "()[B", "GetGetUserTypeHandler")]
		public virtual byte[] GetUserType ()
		{
			if (id_getUserType == IntPtr.Zero)
				id_getUserType = JNIEnv.GetMethodID (class_ref, "getUserType", "()[B");
			if (GetType () == ThresholdType)
				return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getUserType), JniHandleOwnership.TransferLocalRef, typeof (byte));
			else
				return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUserType", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Delegate cache for parse; its Action type lists five handles and one long, matching the
		/// JNI environment, the receiver and the four Java parameters.
		/// </summary>
		static Delegate cb_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		#pragma warning disable 0169
		static Delegate GetParse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler ()
		{
			if (cb_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == null)
				cb_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, long, IntPtr>) n_Parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_);
			return cb_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		}

		/// <summary>
		/// Each object handle is wrapped without ownership transfer, while contentSize passes
		/// through unchanged as a long.
		/// </summary>
		static void n_Parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_readableByteChannel, IntPtr native_header, long contentSize, IntPtr native_boxParser)
		{
			global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.Channels.IReadableByteChannel readableByteChannel = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IReadableByteChannel> (native_readableByteChannel, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer header = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_header, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.IBoxParser boxParser = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser> (native_boxParser, JniHandleOwnership.DoNotTransfer);
			__this.Parse (readableByteChannel, header, contentSize, boxParser);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for parse, keyed by the full signature so this overload is the one
		/// resolved.
		/// </summary>
		static IntPtr id_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		[global::Android.Runtime.Register ("parse", "(Ljava/nio/channels/ReadableByteChannel;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", "GetParse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler")]
		public virtual unsafe void Parse (global::Java.Nio.Channels.IReadableByteChannel readableByteChannel, global::Java.Nio.ByteBuffer header, long contentSize, global::Com.Coremedia.Iso.IBoxParser boxParser)
		{
			if (id_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == IntPtr.Zero)
				id_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNIEnv.GetMethodID (class_ref, "parse", "(Ljava/nio/channels/ReadableByteChannel;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (readableByteChannel);
			__args [1] = new JValue (header);
			// contentSize is sent as a long JValue, matching the J in the signature; the argument
			// order must follow the signature string exactly.
			__args [2] = new JValue (contentSize);
			__args [3] = new JValue (boxParser);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parse", "(Ljava/nio/channels/ReadableByteChannel;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for setDeadBytes, created lazily by its handler method.
		/// </summary>
		static Delegate cb_setDeadBytes_Ljava_nio_ByteBuffer_;
		#pragma warning disable 0169
		static Delegate GetSetDeadBytes_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_setDeadBytes_Ljava_nio_ByteBuffer_ == null)
				cb_setDeadBytes_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDeadBytes_Ljava_nio_ByteBuffer_);
			return cb_setDeadBytes_Ljava_nio_ByteBuffer_;
		}

		static void n_SetDeadBytes_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_newDeadBytes)
		{
			global::Com.Googlecode.Mp4parser.AbstractBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The new buffer is wrapped without taking ownership before the possibly overridden
			// SetDeadBytes runs.
			global::Java.Nio.ByteBuffer newDeadBytes = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_newDeadBytes, JniHandleOwnership.DoNotTransfer);
			__this.SetDeadBytes (newDeadBytes);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Protected and virtual: callable from subclasses and overridable, with Java calls routed
		/// back through n_SetDeadBytes_Ljava_nio_ByteBuffer_.
		/// </summary>
		static IntPtr id_setDeadBytes_Ljava_nio_ByteBuffer_;
		[global::Android.Runtime.Register ("setDeadBytes", "(Ljava/nio/ByteBuffer;)V", "GetSetDeadBytes_Ljava_nio_ByteBuffer_Handler")]
		protected virtual unsafe void SetDeadBytes (global::Java.Nio.ByteBuffer newDeadBytes)
		{
			if (id_setDeadBytes_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_setDeadBytes_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "setDeadBytes", "(Ljava/nio/ByteBuffer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (newDeadBytes);
			// Same dispatch rule as the other instance members: virtual for the exact threshold
			// type, non-virtual against ThresholdClass otherwise.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setDeadBytes_Ljava_nio_ByteBuffer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDeadBytes", "(Ljava/nio/ByteBuffer;)V"), __args);
		}
	}
}
