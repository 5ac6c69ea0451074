/*
 * Binds the Java SubtitleSampleEntry class, a concrete SampleEntry with three string properties
 * (ImageMimeType, Namespace, SchemaLocation) and overrides of ContentSize, _parseDetails and
 * GetContent. It redeclares class_ref and ThresholdClass for its own Java class, so its method IDs
 * and nonvirtual calls target SubtitleSampleEntry. Members inherited from SampleEntry keep using
 * IDs from the base class, which remain valid on subclass instances. Calls in both directions
 * follow the same pattern as in SampleEntry: cached IDs, dispatch chosen by ThresholdType, and n_
 * delegates built on demand. Strings cross the boundary as JNI local references, which each setter
 * releases after its call and each getter converts and releases.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes.Sampleentry {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SubtitleSampleEntry']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/sampleentry/SubtitleSampleEntry", DoNotGenerateAcw=true)]
	public class SubtitleSampleEntry : global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry {
		/// <summary>
		/// Separate cached class handle that hides the base class's field of the same name, so the
		/// two classes keep separate cached references.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Hides SampleEntry.class_ref inside this class, so every id_ field declared here is
		/// resolved against the SubtitleSampleEntry Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/sampleentry/SubtitleSampleEntry", ref java_class_handle);
			}
		}

		/// <summary>
		/// Nonvirtual calls from managed subclasses go to this Java class, so they reach the
		/// SubtitleSampleEntry implementations rather than the base ones.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// For a plain SubtitleSampleEntry, GetType() equals this value, so even inherited members
		/// such as Boxes take the virtual path. A managed subclass of it gets nonvirtual calls to
		/// this Java class instead.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SubtitleSampleEntry); }
		}

		/// <summary>
		/// Wraps an existing Java SubtitleSampleEntry handle with the given ownership.
		/// </summary>
		protected SubtitleSampleEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SubtitleSampleEntry']/field[@name='TYPE1']"
		[Register ("TYPE1")]
		public const string Type1 = (string) "stpp";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SubtitleSampleEntry']/field[@name='TYPE_ENCRYPTED']"
		[Register ("TYPE_ENCRYPTED")]
		public const string TypeEncrypted = (string) "";
		/// <summary>
		/// Constructor ID for SubtitleSampleEntry(String), kept apart from the base class's field
		/// that has the same name.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SubtitleSampleEntry']/constructor[@name='SubtitleSampleEntry' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe SubtitleSampleEntry (string type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java object that is already bound, shown by a non-zero Handle, needs no new
			// instance.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_type = JNIEnv.NewString (type);
			// The signature string is used by the subclass path; the direct path below passes the
			// same signature to GetMethodID.
			const string __id = "(Ljava/lang/String;)V";
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_type);
				// For example, new SubtitleSampleEntry(t) has GetType() ==
				// typeof(SubtitleSampleEntry), so it skips this branch and calls the Java
				// constructor through the cached ID. A managed subclass takes this branch, and its
				// own Java type is instantiated instead.
				if (GetType () != typeof (SubtitleSampleEntry)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}
				if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
				// SetHandle takes ownership of the new local reference before FinishCreateInstance
				// runs the Java constructor.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, __args);
			} finally {
				// Releases the type string's local reference on every exit from the constructor,
				// including a failed creation.
				JNIEnv.DeleteLocalRef (native_type);
			}
		}

		/// <summary>
		/// getContentSize ID for this class; it is distinct from the invoker's field with the same
		/// name, which is resolved against SampleEntry.
		/// </summary>
		static IntPtr id_getContentSize;
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Java-to-managed path for getContentSize; it returns the managed ContentSize, which a
		/// further override may change, as a JNI long.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.SubtitleSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.SubtitleSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SubtitleSampleEntry']/method[@name='getContentSize' and count(parameter)=0]"
		protected override unsafe long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				// Virtual for the exact type, nonvirtual to ThresholdClass for managed subclasses,
				// so an override calling the base getter does not call itself again.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
				else
					return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
			}
		}

		/// <summary>
		/// IDs for the ImageMimeType getter and setter, each resolved on its own first use.
		/// </summary>
		static IntPtr id_getImageMimeType;
		static IntPtr id_setImageMimeType_Ljava_lang_String_;
		static Delegate cb_getImageMimeType;
#pragma warning disable 0169
		static Delegate GetGetImageMimeTypeHandler ()
		{
			if (cb_getImageMimeType == null)
				cb_getImageMimeType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImageMimeType);
			return cb_getImageMimeType;
		}

		/// <summary>
		/// Creates a new Java string local reference from the managed value and returns it to Java
		/// as the result of getImageMimeType.
		/// </summary>
		static IntPtr n_GetImageMimeType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.SubtitleSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.SubtitleSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ImageMimeType);
		}
#pragma warning restore 0169

		static Delegate cb_setImageMimeType_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetImageMimeType_Ljava_lang_String_Handler ()
		{
			if (cb_setImageMimeType_Ljava_lang_String_ == null)
				cb_setImageMimeType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetImageMimeType_Ljava_lang_String_);
			return cb_setImageMimeType_Ljava_lang_String_;
		}

		/// <summary>
		/// DoNotTransfer applies because the incoming string reference belongs to the Java caller,
		/// so only its characters are copied into the managed string.
		/// </summary>
		static void n_SetImageMimeType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageMimeType)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.SubtitleSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.SubtitleSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string imageMimeType = JNIEnv.GetString (native_imageMimeType, JniHandleOwnership.DoNotTransfer);
			__this.ImageMimeType = imageMimeType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SubtitleSampleEntry']/method[@name='getImageMimeType' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SubtitleSampleEntry']/method[@name='setImageMimeType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public virtual unsafe string ImageMimeType {
			[Register ("getImageMimeType", "()Ljava/lang/String;", "GetGetImageMimeTypeHandler")]
			get {
				if (id_getImageMimeType == IntPtr.Zero)
					id_getImageMimeType = JNIEnv.GetMethodID (class_ref, "getImageMimeType", "()Ljava/lang/String;");
				// GetString with TransferLocalRef converts the returned Java string and releases
				// its local reference, so callers receive a plain managed string.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getImageMimeType), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getImageMimeType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setImageMimeType", "(Ljava/lang/String;)V", "GetSetImageMimeType_Ljava_lang_String_Handler")]
			set {
				if (id_setImageMimeType_Ljava_lang_String_ == IntPtr.Zero)
					id_setImageMimeType_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setImageMimeType", "(Ljava/lang/String;)V");
				// Creates the Java string argument; the finally block below deletes its local
				// reference after the call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setImageMimeType_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setImageMimeType", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the argument's local reference even if setImageMimeType throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// IDs for the Namespace getter and setter, cached against this class.
		/// </summary>
		static IntPtr id_getNamespace;
		static IntPtr id_setNamespace_Ljava_lang_String_;
		static Delegate cb_getNamespace;
#pragma warning disable 0169
		static Delegate GetGetNamespaceHandler ()
		{
			if (cb_getNamespace == null)
				cb_getNamespace = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNamespace);
			return cb_getNamespace;
		}

		static IntPtr n_GetNamespace (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.SubtitleSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.SubtitleSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed Namespace value to Java as a new local string reference.
			return JNIEnv.NewString (__this.Namespace);
		}
#pragma warning restore 0169

		static Delegate cb_setNamespace_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetNamespace_Ljava_lang_String_Handler ()
		{
			if (cb_setNamespace_Ljava_lang_String_ == null)
				cb_setNamespace_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetNamespace_Ljava_lang_String_);
			return cb_setNamespace_Ljava_lang_String_;
		}

		static void n_SetNamespace_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native__namespace)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.SubtitleSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.SubtitleSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string @namespace = JNIEnv.GetString (native__namespace, JniHandleOwnership.DoNotTransfer);
			__this.Namespace = @namespace;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SubtitleSampleEntry']/method[@name='getNamespace' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SubtitleSampleEntry']/method[@name='setNamespace' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public virtual unsafe string Namespace {
			[Register ("getNamespace", "()Ljava/lang/String;", "GetGetNamespaceHandler")]
			get {
				if (id_getNamespace == IntPtr.Zero)
					id_getNamespace = JNIEnv.GetMethodID (class_ref, "getNamespace", "()Ljava/lang/String;");
				// Like the other string getters, it converts the result and releases the returned
				// local reference in one step.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getNamespace), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNamespace", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setNamespace", "(Ljava/lang/String;)V", "GetSetNamespace_Ljava_lang_String_Handler")]
			set {
				if (id_setNamespace_Ljava_lang_String_ == IntPtr.Zero)
					id_setNamespace_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setNamespace", "(Ljava/lang/String;)V");
				// Local reference for the new namespace string, held only for the duration of the
				// setNamespace call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setNamespace_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNamespace", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// IDs for the SchemaLocation getter and setter, resolved lazily against class_ref.
		/// </summary>
		static IntPtr id_getSchemaLocation;
		static IntPtr id_setSchemaLocation_Ljava_lang_String_;
		static Delegate cb_getSchemaLocation;
#pragma warning disable 0169
		static Delegate GetGetSchemaLocationHandler ()
		{
			if (cb_getSchemaLocation == null)
				cb_getSchemaLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSchemaLocation);
			return cb_getSchemaLocation;
		}

		static IntPtr n_GetSchemaLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.SubtitleSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.SubtitleSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed SchemaLocation as a new Java string local reference for the
			// caller.
			return JNIEnv.NewString (__this.SchemaLocation);
		}
#pragma warning restore 0169

		static Delegate cb_setSchemaLocation_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSchemaLocation_Ljava_lang_String_Handler ()
		{
			if (cb_setSchemaLocation_Ljava_lang_String_ == null)
				cb_setSchemaLocation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSchemaLocation_Ljava_lang_String_);
			return cb_setSchemaLocation_Ljava_lang_String_;
		}

		static void n_SetSchemaLocation_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_schemaLocation)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.SubtitleSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.SubtitleSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string schemaLocation = JNIEnv.GetString (native_schemaLocation, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual setter, so Java's setSchemaLocation call reaches any
			// managed override.
			__this.SchemaLocation = schemaLocation;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SubtitleSampleEntry']/method[@name='getSchemaLocation' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SubtitleSampleEntry']/method[@name='setSchemaLocation' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public virtual unsafe string SchemaLocation {
			[Register ("getSchemaLocation", "()Ljava/lang/String;", "GetGetSchemaLocationHandler")]
			get {
				if (id_getSchemaLocation == IntPtr.Zero)
					id_getSchemaLocation = JNIEnv.GetMethodID (class_ref, "getSchemaLocation", "()Ljava/lang/String;");
				// Chooses virtual or nonvirtual dispatch in the same way as the other properties,
				// then converts the returned Java string.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSchemaLocation), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSchemaLocation", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSchemaLocation", "(Ljava/lang/String;)V", "GetSetSchemaLocation_Ljava_lang_String_Handler")]
			set {
				if (id_setSchemaLocation_Ljava_lang_String_ == IntPtr.Zero)
					id_setSchemaLocation_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSchemaLocation", "(Ljava/lang/String;)V");
				// The Java string argument is released in the finally block once setSchemaLocation
				// returns.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setSchemaLocation_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSchemaLocation", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// ID and callback delegate for _parseDetails, which this class overrides from its base.
		/// </summary>
		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java-to-managed path for _parseDetails. The content buffer is wrapped without taking
		/// ownership and handed to the virtual method.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.SubtitleSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.SubtitleSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SubtitleSampleEntry']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		public override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			if (id__parseDetails_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id__parseDetails_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "_parseDetails", "(Ljava/nio/ByteBuffer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (content);
			// Dispatch choice as elsewhere; the JValue carries the buffer's handle, so Java parses
			// the caller's buffer in place.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id__parseDetails_Ljava_nio_ByteBuffer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "_parseDetails", "(Ljava/nio/ByteBuffer;)V"), __args);
		}

		/// <summary>
		/// ID and callback delegate for getContent, which writes the box content into a buffer.
		/// </summary>
		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java-to-managed path for getContent, which hands Java's byte buffer to the managed
		/// GetContent.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.SubtitleSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.SubtitleSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SubtitleSampleEntry']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			if (id_getContent_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_getContent_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "getContent", "(Ljava/nio/ByteBuffer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (byteBuffer);
			// A virtual call for the exact type, or a nonvirtual call to this Java class for
			// managed subclasses; either way the Java code writes into the buffer the caller
			// passed.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_getContent_Ljava_nio_ByteBuffer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContent", "(Ljava/nio/ByteBuffer;)V"), __args);
		}
	}
}
