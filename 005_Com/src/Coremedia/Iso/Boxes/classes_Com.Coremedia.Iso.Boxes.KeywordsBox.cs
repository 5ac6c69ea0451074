/*
 * Wraps the Java KeywordsBox, an AbstractFullBox subclass, for managed code through JNI. It
 * exposes a language string, a keywords string array, the content size, and the _parseDetails and
 * getContent methods that take a ByteBuffer. Each member forwards to the Java method of the same
 * name, using a method ID cached in a static field on first use. Each member is also paired with a
 * handler and an n_ callback, so Java calls on an object with a managed override run that
 * override. The string and array members convert values between the managed and Java forms and
 * release the temporary Java references they create.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='KeywordsBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/KeywordsBox", DoNotGenerateAcw=true)]
	public class KeywordsBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Resolved once by FindClass through class_ref and then reused; it hides the base field so
		/// lookups use KeywordsBox's own Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/KeywordsBox", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (KeywordsBox); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes
		/// ownership of the given reference.
		/// </summary>
		protected KeywordsBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='KeywordsBox']/constructor[@name='KeywordsBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe KeywordsBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns at once when a Java object is already attached, so one managed instance
			// never creates two Java objects.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass must be backed by its own Java peer type, so it is built
				// through GetType() and the "()V" signature. Only the exact type uses the cached
				// <init> method ID.
				if (GetType () != typeof (KeywordsBox)) {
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

		static Delegate cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once and keeps it in a static field, so every registration of the
		/// getContentSize callback reuses the same delegate.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Runs when Java calls getContentSize. It finds the managed wrapper for the Java object
		/// without taking ownership and returns the possibly overridden ContentSize, as a Java long
		/// ("J").
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.KeywordsBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.KeywordsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		static IntPtr id_getContentSize;
		protected override long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='KeywordsBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");

				// For the exact type the call is virtual. For a subclass it is non-virtual, aimed
				// at the Java implementation, so an override that calls base does not loop back
				// into itself; that branch looks up the method ID each time.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_getContentSize);
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
			}
		}

		static Delegate cb_getLanguage;
		static Delegate cb_setLanguage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetLanguageHandler ()
		{
			if (cb_getLanguage == null)
				cb_getLanguage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLanguage);
			return cb_getLanguage;
		}

		static IntPtr n_GetLanguage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.KeywordsBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.KeywordsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString makes a new Java string from the managed value, which becomes the return
			// value to the Java caller.
			return JNIEnv.NewString (__this.Language);
		}

		static Delegate GetSetLanguage_Ljava_lang_String_Handler ()
		{
			if (cb_setLanguage_Ljava_lang_String_ == null)
				cb_setLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLanguage_Ljava_lang_String_);
			return cb_setLanguage_Ljava_lang_String_;
		}

		static void n_SetLanguage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_language)
		{
			global::Com.Coremedia.Iso.Boxes.KeywordsBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.KeywordsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Java string belongs to the caller, so it is read without transfer and
			// converted to a managed string before being assigned through the possibly overridden
			// setter.
			string language = JNIEnv.GetString (native_language, JniHandleOwnership.DoNotTransfer);
			__this.Language = language;
		}
#pragma warning restore 0169

		static IntPtr id_getLanguage;
		static IntPtr id_setLanguage_Ljava_lang_String_;
		public virtual unsafe string Language {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='KeywordsBox']/method[@name='getLanguage' and count(parameter)=0]"
			[Register ("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler")]
			get {
				if (id_getLanguage == IntPtr.Zero)
					id_getLanguage = JNIEnv.GetMethodID (class_ref, "getLanguage", "()Ljava/lang/String;");

				// TransferLocalRef lets GetString release the Java string's local reference after
				// copying it into a managed string.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getLanguage), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLanguage", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='KeywordsBox']/method[@name='setLanguage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setLanguage", "(Ljava/lang/String;)V", "GetSetLanguage_Ljava_lang_String_Handler")]
			set {
				if (id_setLanguage_Ljava_lang_String_ == IntPtr.Zero)
					id_setLanguage_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLanguage", "(Ljava/lang/String;)V");
				// Converts the managed string to a Java string held as a local reference; it is
				// passed as the single JValue argument below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setLanguage_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLanguage", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deletes the temporary Java string even when the call throws, so repeated
					// sets don't pile up local references.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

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
			global::Com.Coremedia.Iso.Boxes.KeywordsBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.KeywordsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The buffer reference belongs to the Java caller, so the wrapper is obtained without
			// taking ownership before _parseDetails is forwarded to the managed implementation.
			global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='KeywordsBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		public override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			if (id__parseDetails_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id__parseDetails_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "_parseDetails", "(Ljava/nio/ByteBuffer;)V");
			JValue* __args = stackalloc JValue [1];
			// The wrapper passes its existing Java reference straight through, so no new local
			// reference is made here and nothing needs freeing afterward.
			__args [0] = new JValue (content);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id__parseDetails_Ljava_nio_ByteBuffer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "_parseDetails", "(Ljava/nio/ByteBuffer;)V"), __args);
		}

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
			global::Com.Coremedia.Iso.Boxes.KeywordsBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.KeywordsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='KeywordsBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			if (id_getContent_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_getContent_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "getContent", "(Ljava/nio/ByteBuffer;)V");
			// One stack-allocated argument slot carries the caller's buffer to the Java getContent
			// method, the same way _parseDetails passes its buffer.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (byteBuffer);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_getContent_Ljava_nio_ByteBuffer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContent", "(Ljava/nio/ByteBuffer;)V"), __args);
		}

		static Delegate cb_getKeywords;
		static Delegate cb_setKeywords_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetKeywordsHandler ()
		{
			if (cb_getKeywords == null)
				cb_getKeywords = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKeywords);
			return cb_getKeywords;
		}

		static IntPtr n_GetKeywords (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.KeywordsBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.KeywordsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray builds a new Java String[] from the managed result and returns it to the
			// Java caller.
			return JNIEnv.NewArray (__this.GetKeywords ());
		}

		static Delegate GetSetKeywords_arrayLjava_lang_String_Handler ()
		{
			if (cb_setKeywords_arrayLjava_lang_String_ == null)
				cb_setKeywords_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetKeywords_arrayLjava_lang_String_);
			return cb_setKeywords_arrayLjava_lang_String_;
		}

		static void n_SetKeywords_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_keywords)
		{
			global::Com.Coremedia.Iso.Boxes.KeywordsBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.KeywordsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java array passed in into a managed string[] without taking ownership of
			// the Java reference.
			string[] keywords = (string[]) JNIEnv.GetArray (native_keywords, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.SetKeywords (keywords);
			// After the managed SetKeywords runs, its changes to the array elements are copied
			// back into the caller's Java array, so the Java side sees any edits made by an
			// override.
			if (keywords != null)
				JNIEnv.CopyArray (keywords, native_keywords);
		}
#pragma warning restore 0169

		static IntPtr id_getKeywords;
		static IntPtr id_setKeywords_arrayLjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='KeywordsBox']/method[@name='getKeywords' and count(parameter)=0]"
		[Register ("getKeywords", "()[Ljava/lang/String;", "GetGetKeywordsHandler")]
		public virtual unsafe string[] GetKeywords ()
		{
			if (id_getKeywords == IntPtr.Zero)
				id_getKeywords = JNIEnv.GetMethodID (class_ref, "getKeywords", "()[Ljava/lang/String;");

			// GetArray copies the returned Java String[] into a managed array and releases the
			// local reference, because of TransferLocalRef.
			if (GetType () == ThresholdType)
				return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getKeywords), JniHandleOwnership.TransferLocalRef, typeof (string));
			else
				return (string[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getKeywords", "()[Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='KeywordsBox']/method[@name='setKeywords' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[Register ("setKeywords", "([Ljava/lang/String;)V", "GetSetKeywords_arrayLjava_lang_String_Handler")]
		public virtual unsafe void SetKeywords (string[] keywords)
		{
			if (id_setKeywords_arrayLjava_lang_String_ == IntPtr.Zero)
				id_setKeywords_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setKeywords", "([Ljava/lang/String;)V");
			// Makes a Java String[] copy of the managed array as a local reference, used as the
			// call's only argument.
			IntPtr native_keywords = JNIEnv.NewArray (keywords);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_keywords);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setKeywords_arrayLjava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setKeywords", "([Ljava/lang/String;)V"), __args);
			} finally {
				// The copy back and the delete run only when a managed array was given. The copy
				// runs in the finally block, so even if the call throws, any element changes Java
				// made are copied into the caller's array before the temporary Java array is
				// freed.
				if (keywords != null) {
					JNIEnv.CopyArray (native_keywords, keywords);
					JNIEnv.DeleteLocalRef (native_keywords);
				}
			}
		}

	}
}
