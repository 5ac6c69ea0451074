/*
 * Exposes a Java sample-entry box class to .NET through JNI. The constructor either adopts an
 * existing Java peer or creates one. ContentSize, _parseDetails and GetContent forward to the Java
 * methods of the same names. Class and method IDs are looked up on first use and kept in static
 * fields shared by all instances. In the other direction, each Get...Handler hands out a cached
 * delegate whose n_ target finds the managed wrapper for the Java this reference and calls its
 * virtual member, so a managed subclass override runs when Java invokes that method.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Googlecode.Mp4parser.Boxes.Adobe {
    [Register("com/googlecode/mp4parser/boxes/adobe/ActionMessageFormat0SampleEntryBox", DoNotGenerateAcw = true)]
    public class ActionMessageFormat0SampleEntryBox : global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry {
        /// <summary>
        /// Cached JNI class reference. It starts as IntPtr.Zero, and FindClass fills it in through
        /// the ref argument on the first read of class_ref; later reads reuse it.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/adobe/ActionMessageFormat0SampleEntryBox", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
        /// binds. The member calls below compare GetType() with ThresholdType to choose virtual or
        /// non-virtual Java dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (ActionMessageFormat0SampleEntryBox); }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer says whether this wrapper takes over the given
        /// JNI reference.
        /// </summary>
        protected ActionMessageFormat0SampleEntryBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
        static IntPtr id_ctor;

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.adobe']/class[@name='ActionMessageFormat0SampleEntryBox']/constructor[@name='ActionMessageFormat0SampleEntryBox' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public ActionMessageFormat0SampleEntryBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java peer is already attached, so no second Java object is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A managed subclass gets its Java instance from its own registered Java type, so
                // Java calls on that object can reach the subclass's overrides. The cached id_ctor
                // belongs to this class only and is not used on this path.
                if (GetType () != typeof (ActionMessageFormat0SampleEntryBox)) {
                    SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "()V"),
                            JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }
  
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                // SetHandle takes ownership of the local reference returned by StartCreateInstance
                // before FinishCreateInstance completes construction on that handle.
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Stays null until GetGetContentSizeHandler first runs, which then reuses the same
        /// delegate.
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
		/// Entry point from Java. It finds the managed object for the Java this reference without
		/// taking over that reference. It then reads the virtual ContentSize, so a subclass
		/// override supplies the value.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Adobe.ActionMessageFormat0SampleEntryBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Adobe.ActionMessageFormat0SampleEntryBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}

		static IntPtr id_getContentSize;
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.adobe']/class[@name='ActionMessageFormat0SampleEntryBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				// An instance of exactly this type uses an ordinary virtual Java call. A managed
				// subclass instead calls this class's Java getContentSize non-virtually, because a
				// virtual call would route back through n_GetContentSize into its own override. On
				// that path the method ID is looked up on every call.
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
		/// Wraps both JNI references without owning them and forwards to the virtual _parseDetails.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Adobe.ActionMessageFormat0SampleEntryBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Adobe.ActionMessageFormat0SampleEntryBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.adobe']/class[@name='ActionMessageFormat0SampleEntryBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		public override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			if (id__parseDetails_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id__parseDetails_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "_parseDetails", "(Ljava/nio/ByteBuffer;)V");
			// The single ByteBuffer argument goes into a one-element JValue array on the stack,
			// which lives only for this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (content);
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
			global::Com.Googlecode.Mp4parser.Boxes.Adobe.ActionMessageFormat0SampleEntryBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Adobe.ActionMessageFormat0SampleEntryBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.adobe']/class[@name='ActionMessageFormat0SampleEntryBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			// Uses the same dispatch rule as _parseDetails: a virtual call for this exact type,
			// and a non-virtual call into the Java implementation for managed subclasses.
			if (id_getContent_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_getContent_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "getContent", "(Ljava/nio/ByteBuffer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (byteBuffer);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_getContent_Ljava_nio_ByteBuffer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContent", "(Ljava/nio/ByteBuffer;)V"), __args);
		}

    }
}
