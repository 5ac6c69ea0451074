/*
 * Lets .NET code create and use the Java packet class
 * com/github/alnerex/simplertmp/packets/Acknowledgement, and lets Java call back into managed code
 * that overrides it. Outgoing calls resolve JNI method IDs against class_ref on first use and
 * cache them in static fields. They then choose a virtual or nonvirtual call by comparing
 * GetType() with ThresholdType. Incoming calls arrive at the n_ methods through delegates that are
 * built on demand and named in each member's Register attribute, and these methods forward to the
 * managed members. AcknowledgementWindowSize can only be read here, while SequenceNumber can be
 * both read and written.
 */
using System;
using Android.Runtime;

namespace Com.Github.Alnerex.Simplertmp.Packets
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Acknowledgement']"
    [global::Android.Runtime.Register("com/github/alnerex/simplertmp/packets/Acknowledgement", DoNotGenerateAcw = true)]
    public class Acknowledgement : global::Com.Github.Alnerex.Simplertmp.Packets.RtmpPacket
    {
        /// <summary>
        /// Declared new so that this class keeps a Java class reference separate from RtmpPacket's.
        /// It is zero until class_ref first resolves it.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref
        {
            get
            {
                // The ref overload searches for the class only while the field is still zero and
                // records the result there, so later reads skip the lookup.
                return JNIEnv.FindClass("com/github/alnerex/simplertmp/packets/Acknowledgement", ref java_class_handle);
            }
        }

        /// <summary>
        /// Used by the nonvirtual call paths as the Java class whose own method implementation
        /// should run.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with GetType() in every outgoing call. Equal means the object is exactly an
        /// Acknowledgement, and different means a managed subclass.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return typeof(Acknowledgement); }
        }

        /// <summary>
        /// Binds a wrapper to an existing Java object reference instead of constructing a new one.
        /// transfer decides who owns that reference afterwards.
        /// </summary>
        protected Acknowledgement(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        static IntPtr id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Acknowledgement']/constructor[@name='Acknowledgement' and count(parameter)=1 and parameter[1][@type='com.github.alnerex.simplertmp.packets.RtmpHeader']]"
        [Register(".ctor", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", "")]
        public unsafe Acknowledgement(global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader header) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base constructor starts with no peer. If a handle is already present, the Java
            // object already exists, so the rest of the constructor is skipped.
            if (Handle != IntPtr.Zero)
                return;

            // JNI signature of this constructor. It is used when a managed subclass needs its Java
            // object created by signature rather than by cached ID.
            const string __id = "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V";
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(header);
                // new Acknowledgement(header) uses the cached constructor ID on class_ref below.
                // Constructing a managed subclass instead creates an instance of that subclass's
                // Java class from GetType() and __id.
                if (GetType() != typeof(Acknowledgement))
                {
                    // The returned local reference is taken over by the wrapper before
                    // FinishCreateInstance completes construction with the same argument buffer.
                    SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(GetType(), __id, __args),
                        JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, __id, __args);
                    return;
                }

                // Resolved once and then reused. The header and int constructors keep separate IDs
                // because their signatures differ.
                if (id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ == IntPtr.Zero)
                    id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V");
                SetHandle(
                    global::Android.Runtime.JNIEnv.StartCreateInstance(class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_, __args),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_, __args);
            }
            finally
            {
            }
        }

        static IntPtr id_ctor_I;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Acknowledgement']/constructor[@name='Acknowledgement' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register(".ctor", "(I)V", "")]
        public unsafe Acknowledgement(int numBytesReadThusFar) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(I)V";
            try
            {
                JValue* __args = stackalloc JValue[1];
                // numBytesReadThusFar is passed as a Java int. For example, 4096 reaches the Java
                // constructor as 4096, since both sides use 32-bit ints.
                __args[0] = new JValue(numBytesReadThusFar);
                if (GetType() != typeof(Acknowledgement))
                {
                    SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(GetType(), __id, __args),
                        JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, __id, __args);
                    return;
                }

                if (id_ctor_I == IntPtr.Zero)
                    id_ctor_I = JNIEnv.GetMethodID(class_ref, "<init>", "(I)V");
                // Direct construction of a plain Acknowledgement: create the object through the
                // cached constructor ID, bind the handle, then complete construction.
                SetHandle(
                    global::Android.Runtime.JNIEnv.StartCreateInstance(class_ref, id_ctor_I, __args),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_I, __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate built on first request, through which Java's getAcknowledgementWindowSize
        /// reaches the managed getter. Only a getter handler exists for this property.
        /// </summary>
        static Delegate cb_getAcknowledgementWindowSize;
        static Delegate GetGetAcknowledgementWindowSizeHandler ()
        {
            if (cb_getAcknowledgementWindowSize == null)
                cb_getAcknowledgementWindowSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAcknowledgementWindowSize);
            return cb_getAcknowledgementWindowSize;
        }

        /// <summary>
        /// Called from Java. It maps the Java this to its managed wrapper without claiming the JNI
        /// reference, then returns that wrapper's AcknowledgementWindowSize, so managed overrides
        /// are honoured.
        /// </summary>
        static int n_GetAcknowledgementWindowSize (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Github.Alnerex.Simplertmp.Packets.Acknowledgement __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.Acknowledgement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.AcknowledgementWindowSize;
        }

        /// <summary>
        /// ID for the only accessor of this property, resolved on the first read.
        /// </summary>
        static IntPtr id_getAcknowledgementWindowSize;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Acknowledgement']/method[@name='getAcknowledgementWindowSize' and count(parameter)=0]"
        public virtual unsafe int AcknowledgementWindowSize {
            [Register("getAcknowledgementWindowSize", "()I", "GetGetAcknowledgementWindowSizeHandler")]
            get {
                if (id_getAcknowledgementWindowSize == IntPtr.Zero)
                    id_getAcknowledgementWindowSize = JNIEnv.GetMethodID (class_ref, "getAcknowledgementWindowSize", "()I");

                // If GetType() is Acknowledgement, the Java method is called virtually. For a
                // managed subclass the call is nonvirtual on Acknowledgement's class, because a
                // virtual call would dispatch back into n_GetAcknowledgementWindowSize and the
                // managed override again. The nonvirtual ID is looked up on each such call rather
                // than cached.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod  (Handle, id_getAcknowledgementWindowSize);
                else
                    return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAcknowledgementWindowSize", "()I"));
            }
        }

        static Delegate cb_getSequenceNumber;
        static Delegate GetGetSequenceNumberHandler ()
        {
            if (cb_getSequenceNumber == null)
                cb_getSequenceNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSequenceNumber);
            return cb_getSequenceNumber;
        }

        /// <summary>
        /// Bridge from Java for getSequenceNumber. It forwards to the SequenceNumber getter of the
        /// wrapper found for native__this.
        /// </summary>
        static int n_GetSequenceNumber (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Github.Alnerex.Simplertmp.Packets.Acknowledgement __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.Acknowledgement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SequenceNumber;
        }

        static Delegate cb_setSequenceNumber_I;
        static Delegate GetSetSequenceNumber_IHandler ()
        {
            if (cb_setSequenceNumber_I == null)
                cb_setSequenceNumber_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSequenceNumber_I);
            return cb_setSequenceNumber_I;
        }

        /// <summary>
        /// Bridge from Java for setSequenceNumber. The Java int argument is stored through the
        /// managed SequenceNumber setter.
        /// </summary>
        static void n_SetSequenceNumber_I (IntPtr jnienv, IntPtr native__this, int numBytesRead)
        {
            global::Com.Github.Alnerex.Simplertmp.Packets.Acknowledgement __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.Acknowledgement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SequenceNumber = numBytesRead;
        }

        static IntPtr id_getSequenceNumber;
        static IntPtr id_setSequenceNumber_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Acknowledgement']/method[@name='getSequenceNumber' and count(parameter)=0]"
        public virtual unsafe int SequenceNumber {
            [Register("getSequenceNumber", "()I", "GetGetSequenceNumberHandler")]
            get {
                if (id_getSequenceNumber == IntPtr.Zero)
                    id_getSequenceNumber = JNIEnv.GetMethodID (class_ref, "getSequenceNumber", "()I");

                // Uses the same dispatch choice as AcknowledgementWindowSize: virtual for an exact
                // Acknowledgement, nonvirtual on ThresholdClass for a managed subclass.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod  (Handle, id_getSequenceNumber);
                else
                    return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSequenceNumber", "()I"));
            }
            [Register ("setSequenceNumber", "(I)V", "GetSetSequenceNumber_IHandler")]
            set {
            // The setter ID is fetched before the argument buffer is built and then kept for later
            // writes.
            if (id_setSequenceNumber_I == IntPtr.Zero)
                id_setSequenceNumber_I = JNIEnv.GetMethodID (class_ref, "setSequenceNumber", "(I)V");


                try {
                    JValue* __args = stackalloc JValue [1];
                    // value fills the single JValue slot of the (I)V call. For example, setting
                    // SequenceNumber = 10 passes 10 to setSequenceNumber.
                    __args [0] = new JValue (value);

                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (Handle, id_setSequenceNumber_I, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSequenceNumber", "(I)V"), __args);
                } finally {
                }
            }
        }
        /// <summary>
        /// Delegate for Java's array(), cached on the first request.
        /// </summary>
        static Delegate cb_array;
        static Delegate GetArrayHandler ()
        {
            if (cb_array == null)
                cb_array = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Array);
            return cb_array;
        }

        static IntPtr n_Array (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Github.Alnerex.Simplertmp.Packets.Acknowledgement __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.Acknowledgement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed byte[] returned by Array is turned into a Java byte array reference to
            // hand back to Java.
            return JNIEnv.NewArray (__this.Array ());
        }

        static IntPtr id_array;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Acknowledgement']/method[@name='array' and count(parameter)=0]"
        [Register("array", "()[B", "GetArrayHandler")]
        protected override unsafe byte[] Array ()
        {
            if (id_array == IntPtr.Zero)
                id_array = JNIEnv.GetMethodID (class_ref, "array", "()[B");

            // The Java array arrives as a local reference. TransferLocalRef lets GetArray take it
            // over while producing the managed byte[], on both the virtual and the nonvirtual
            // path.
            if (GetType () == ThresholdType)
                return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_array), JniHandleOwnership.TransferLocalRef, typeof (byte));
            else
                return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "array", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        static Delegate cb_readBody_Ljava_io_InputStream_;
        static Delegate GetReadBody_Ljava_io_InputStream_Handler ()
        {
            if (cb_readBody_Ljava_io_InputStream_ == null)
                cb_readBody_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReadBody_Ljava_io_InputStream_);
            return cb_readBody_Ljava_io_InputStream_;
        }

        static void n_ReadBody_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native__in)
        {
            global::Com.Github.Alnerex.Simplertmp.Packets.Acknowledgement __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.Acknowledgement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Presents the Java InputStream to the managed ReadBody as a System.IO.Stream, leaving
            // the JNI reference owned by the caller.
            global::System.IO.Stream p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native__in, JniHandleOwnership.DoNotTransfer);
            __this.ReadBody (p0);
        }

        static IntPtr id_readBody_Ljava_io_InputStream_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Acknowledgement']/method[@name='readBody' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
        [Register("readBody", "(Ljava/io/InputStream;)V", "GetReadBody_Ljava_io_InputStream_Handler")]
        public override unsafe void ReadBody (global::System.IO.Stream @in)
        {
            if (id_readBody_Ljava_io_InputStream_ == IntPtr.Zero)
                id_readBody_Ljava_io_InputStream_ = JNIEnv.GetMethodID (class_ref, "readBody", "(Ljava/io/InputStream;)V");
            // Turns the .NET Stream into a Java InputStream local reference for the
            // readBody(Ljava/io/InputStream;)V call.
            IntPtr native_in = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@in);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_in);

                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_readBody_Ljava_io_InputStream_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readBody", "(Ljava/io/InputStream;)V"), __args);
            } finally {
                // Deleted in finally, so the local reference is released whether the Java readBody
                // returns normally or throws.
                JNIEnv.DeleteLocalRef (native_in);
            }
        }

        static Delegate cb_size;
        static Delegate GetSizeHandler ()
        {
            if (cb_size == null)
                cb_size = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Size);
            return cb_size;
        }

        /// <summary>
        /// Bridge from Java for size(). A managed subclass's Size override supplies the int
        /// returned to Java.
        /// </summary>
        static int n_Size (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Github.Alnerex.Simplertmp.Packets.Acknowledgement __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.Acknowledgement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Size ();
        }

        static IntPtr id_size;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Acknowledgement']/method[@name='size' and count(parameter)=0]"
        [Register("size", "()I", "GetSizeHandler")]
        protected override unsafe int Size ()
        {
            if (id_size == IntPtr.Zero)
                id_size = JNIEnv.GetMethodID (class_ref, "size", "()I");

            // Makes a virtual call for an exact Acknowledgement and a nonvirtual call on
            // ThresholdClass otherwise, the same as the other members.
            if (GetType () == ThresholdType)
                return JNIEnv.CallIntMethod  (Handle, id_size);
            else
                return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "size", "()I"));
        }

        static Delegate cb_writeBody_Ljava_io_OutputStream_;
        static Delegate GetWriteBody_Ljava_io_OutputStream_Handler ()
        {
            if (cb_writeBody_Ljava_io_OutputStream_ == null)
                cb_writeBody_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteBody_Ljava_io_OutputStream_);
            return cb_writeBody_Ljava_io_OutputStream_;
        }

        static void n_WriteBody_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native__out)
        {
            global::Com.Github.Alnerex.Simplertmp.Packets.Acknowledgement __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.Acknowledgement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java OutputStream becomes a .NET Stream for the managed WriteBody. DoNotTransfer
            // keeps the reference with the JNI caller.
            global::System.IO.Stream p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native__out, JniHandleOwnership.DoNotTransfer);
            __this.WriteBody (p0);
        }

        static IntPtr id_writeBody_Ljava_io_OutputStream_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Acknowledgement']/method[@name='writeBody' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
        [Register("writeBody", "(Ljava/io/OutputStream;)V", "GetWriteBody_Ljava_io_OutputStream_Handler")]
        protected override unsafe void WriteBody (global::System.IO.Stream @out)
        {
            if (id_writeBody_Ljava_io_OutputStream_ == IntPtr.Zero)
                id_writeBody_Ljava_io_OutputStream_ = JNIEnv.GetMethodID (class_ref, "writeBody", "(Ljava/io/OutputStream;)V");
            // Java OutputStream that wraps @out, created as a local reference that the finally
            // block deletes.
            IntPtr native_out = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (@out);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_out);

                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_writeBody_Ljava_io_OutputStream_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeBody", "(Ljava/io/OutputStream;)V"), __args);
            } finally {
                // Runs on both the normal path and the exception path, so the local reference is
                // always released once writeBody finishes.
                JNIEnv.DeleteLocalRef (native_out);
            }
        }
    }
}
