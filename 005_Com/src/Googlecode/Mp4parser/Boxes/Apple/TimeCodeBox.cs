/*
 * Wraps the Java class TimeCodeBox, a sample entry box. ContentSize, _parseDetails and GetContent
 * forward to the Java methods of those names on the object held in Handle. The Java class
 * reference and each method ID are resolved on first use and cached in static fields shared across
 * instances. Each forwarded member has a static n_ callback, reached through a cached delegate
 * from its Get...Handler, so Java can call back into a managed override. Whether an outgoing call
 * is virtual depends on whether the instance is exactly TimeCodeBox or a managed subclass of it.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Googlecode.Mp4parser.Boxes.Apple {
    [Register("com/googlecode/mp4parser/boxes/apple/TimeCodeBox", DoNotGenerateAcw = true)]
    public class TimeCodeBox : global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry {
        /// <summary>
        /// Holds the JNI class reference once FindClass has resolved it through the ref argument;
        /// IntPtr.Zero means not yet looked up.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/apple/TimeCodeBox", ref java_class_handle);
            }
        }

        /// <summary>
        /// Used with ThresholdType by every forwarding member to pick the class for non-virtual
        /// calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (TimeCodeBox); }
        }

        /// <summary>
        /// Builds a managed wrapper around a Java object that already exists, for example one
        /// handed back from Java code.
        /// </summary>
        protected TimeCodeBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
        static IntPtr id_ctor;

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TimeCodeBox']/constructor[@name='TimeCodeBox' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public TimeCodeBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Construction stops here when a Java peer is already attached.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A managed subclass has its Java object created from the subclass's own
                // registered Java type; the cached id_ctor is only valid for TimeCodeBox itself.
                if (GetType () != typeof (TimeCodeBox)) {
                    SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "()V"),
                            JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }
  
                // The constructor ID is looked up once and then shared by every later construction
                // of this exact type.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate cache for the getContentSize callback, filled on the first
        /// GetGetContentSizeHandler call.
        /// </summary>
        static Delegate cb_getContentSize;
#pragma warning restore 0169

		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Called from Java. It looks up the managed wrapper for the Java object without taking
		/// ownership of the reference, then returns its virtual ContentSize.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}

		static IntPtr id_getContentSize;
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TimeCodeBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				// A subclass must not make a virtual Java call here, because that would re-enter
				// n_GetContentSize and its own override. It calls TimeCodeBox's Java method
				// non-virtually, resolving that method ID on each call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_getContentSize);
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
			}
		}

#pragma warning disable 0169
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning restore 0169

		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Wraps the Java object and the buffer without owning either reference, then forwards to
		/// the possibly overridden _parseDetails.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TimeCodeBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		public override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			if (id__parseDetails_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id__parseDetails_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "_parseDetails", "(Ljava/nio/ByteBuffer;)V");
			// Packs the buffer into a one-slot argument array on the stack, valid only for the
			// duration of this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (content);
			// An exact TimeCodeBox dispatches virtually; a managed subclass calls the Java
			// implementation non-virtually so control does not loop back into its override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id__parseDetails_Ljava_nio_ByteBuffer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "_parseDetails", "(Ljava/nio/ByteBuffer;)V"), __args);
		}

#pragma warning disable 0169
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning restore 0169

		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TimeCodeBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			if (id_getContent_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_getContent_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "getContent", "(Ljava/nio/ByteBuffer;)V");
			// Same argument packing and dispatch as _parseDetails, with getContent as the target
			// method.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (byteBuffer);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_getContent_Ljava_nio_ByteBuffer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContent", "(Ljava/nio/ByteBuffer;)V"), __args);
		}

    }
}
