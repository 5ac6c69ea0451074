/*
 * Wraps the Java class com/github/alnerex/simplertmp/packets/Abort so that .NET code can create
 * and use these packets, and so that Java can call back into managed overrides. Calls from .NET go
 * out through JNI method IDs, which are looked up on first use and cached in static fields. Calls
 * from Java come in through the n_ methods, reached by way of the handler names in each Register
 * attribute. Every outgoing call checks whether the object is exactly Abort or a managed subclass,
 * and picks a virtual or a nonvirtual JNI call to match. Both public constructors create the Java
 * object and bind it to the wrapper.
 */
using System;
using Android.Runtime;

namespace Com.Github.Alnerex.Simplertmp.Packets
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Abort']"
    [global::Android.Runtime.Register("com/github/alnerex/simplertmp/packets/Abort", DoNotGenerateAcw = true)]
    public class Abort : global::Com.Github.Alnerex.Simplertmp.Packets.RtmpPacket
    {
        /// <summary>
        /// Declared new so that this class keeps its own Java class reference, separate from
        /// RtmpPacket's. It stays zero until class_ref is first read.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref
        {
            get
            {
                // FindClass looks the class up by its JNI name only while java_class_handle is
                // still zero, and stores the result there through the ref argument. Every method
                // ID below is resolved against this class.
                return JNIEnv.FindClass("com/github/alnerex/simplertmp/packets/Abort", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark where this wrapper's own Java implementation
        /// lives. The members below compare GetType() with ThresholdType to choose between virtual
        /// and nonvirtual dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(Abort); }
        }

        /// <summary>
        /// Wraps a Java object that already exists instead of creating one, and transfer decides
        /// whether the wrapper takes over the given reference. The runtime uses this when GetObject
        /// in an n_ callback meets a Java Abort that has no managed wrapper yet.
        /// </summary>
        protected Abort(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Constructor ID for Abort(RtmpHeader), resolved on the first direct construction and
        /// reused after that.
        /// </summary>
        static IntPtr id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Abort']/constructor[@name='Abort' and count(parameter)=1 and parameter[1][@type='com.github.alnerex.simplertmp.packets.RtmpHeader']]"
        [Register(".ctor", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", "")]
        public unsafe Abort(global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader header) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call leaves the wrapper with no Java peer. A non-zero Handle therefore
            // means a peer was already bound during activation, so no second Java object is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V";
            try
            {
                // One-slot argument buffer on the stack that holds the header's Java reference. It
                // lives only for this constructor call.
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(header);
                // A managed subclass has its own Java class, so its Java object is created from
                // GetType() and the JNI signature in __id rather than from Abort's cached
                // constructor ID. For example, new MyAbort(header) takes this branch, while new
                // Abort(header) falls through to the code below.
                if (GetType() != typeof(Abort))
                {
                    // SetHandle takes over the new local reference before FinishCreateInstance
                    // runs. The wrapper is therefore already bound to its Java object when
                    // construction completes with the same arguments.
                    SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(GetType(), __id, __args),
                        JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, __id, __args);
                    return;
                }

                // The ID is fetched from class_ref only once and is then kept for every later
                // direct construction of Abort.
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
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Abort']/constructor[@name='Abort' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register(".ctor", "(I)V", "")]
        public unsafe Abort(int chunkStreamId) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(I)V";
            try
            {
                JValue* __args = stackalloc JValue[1];
                // The int is passed to Java as a 32-bit int argument, matching the (I)V signature.
                __args[0] = new JValue(chunkStreamId);
                if (GetType() != typeof(Abort))
                {
                    SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(GetType(), __id, __args),
                        JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, __id, __args);
                    return;
                }

                if (id_ctor_I == IntPtr.Zero)
                    id_ctor_I = JNIEnv.GetMethodID(class_ref, "<init>", "(I)V");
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
        /// Delegate through which Java's getChunkStreamId reaches the managed property. It is built
        /// on the first request and then reused, and GetGetChunkStreamIdHandler is the handler
        /// named in the getter's Register attribute.
        /// </summary>
        static Delegate cb_getChunkStreamId;
        static Delegate GetGetChunkStreamIdHandler ()
        {
            if (cb_getChunkStreamId == null)
                cb_getChunkStreamId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetChunkStreamId);
            return cb_getChunkStreamId;
        }

        /// <summary>
        /// Entry point from Java. It finds the managed wrapper for the Java this without taking
        /// over the JNI reference (DoNotTransfer), then reads ChunkStreamId, so an override in a
        /// managed subclass supplies the value.
        /// </summary>
        static int n_GetChunkStreamId (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Github.Alnerex.Simplertmp.Packets.Abort __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.Abort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ChunkStreamId;
        }

        static Delegate cb_setChunkStreamId_I;
        static Delegate GetSetChunkStreamId_IHandler ()
        {
            if (cb_setChunkStreamId_I == null)
                cb_setChunkStreamId_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetChunkStreamId_I);
            return cb_setChunkStreamId_I;
        }

        /// <summary>
        /// Entry point from Java for setChunkStreamId. The int goes to the managed setter as it is.
        /// </summary>
        static void n_SetChunkStreamId_I (IntPtr jnienv, IntPtr native__this, int chunkStreamId)
        {
            global::Com.Github.Alnerex.Simplertmp.Packets.Abort __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.Abort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ChunkStreamId = chunkStreamId;
        }

        /// <summary>
        /// Getter and setter IDs, resolved against class_ref on first use. The nonvirtual branches
        /// below look their IDs up again on every call instead of using these.
        /// </summary>
        static IntPtr id_getChunkStreamId;
        static IntPtr id_setChunkStreamId_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Abort']/method[@name='getChunkStreamId' and count(parameter)=0]"
        public virtual unsafe int ChunkStreamId {
            [Register("getChunkStreamId", "()I", "GetGetChunkStreamIdHandler")]
            get {
                if (id_getChunkStreamId == IntPtr.Zero)
                    id_getChunkStreamId = JNIEnv.GetMethodID (class_ref, "getChunkStreamId", "()I");

                // For a plain Abort, GetType() equals ThresholdType and a normal virtual call is
                // made. For a managed subclass the call is nonvirtual and bound to Abort's Java
                // method, because a virtual call would go back through n_GetChunkStreamId into the
                // managed override and recurse.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod  (Handle, id_getChunkStreamId);
                else
                    return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChunkStreamId", "()I"));
            }
            [Register ("setChunkStreamId", "(I)V", "GetSetChunkStreamId_IHandler")]
            set {
            if (id_setChunkStreamId_I == IntPtr.Zero)
                id_setChunkStreamId_I = JNIEnv.GetMethodID (class_ref, "setChunkStreamId", "(I)V");


                try {
                    JValue* __args = stackalloc JValue [1];
                    // value fills the single JValue slot that the (I)V signature expects. For
                    // example, setting ChunkStreamId = 3 passes 3 to setChunkStreamId.
                    __args [0] = new JValue (value);

                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (Handle, id_setChunkStreamId_I, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setChunkStreamId", "(I)V"), __args);
                } finally {
                }
            }
        }
        static Delegate cb_array;
        static Delegate GetArrayHandler ()
        {
            if (cb_array == null)
                cb_array = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Array);
            return cb_array;
        }

        static IntPtr n_Array (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Github.Alnerex.Simplertmp.Packets.Abort __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.Abort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Turns the managed byte[] returned by Array into a Java array reference for the
            // caller on the Java side.
            return JNIEnv.NewArray (__this.Array ());
        }

        static IntPtr id_array;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Abort']/method[@name='array' and count(parameter)=0]"
        [Register("array", "()[B", "GetArrayHandler")]
        protected override unsafe byte[] Array ()
        {
            if (id_array == IntPtr.Zero)
                id_array = JNIEnv.GetMethodID (class_ref, "array", "()[B");

            // The Java byte[] comes back as a local reference. TransferLocalRef hands that
            // reference to GetArray, which produces the managed byte[]. The same virtual or
            // nonvirtual choice as in ChunkStreamId applies here.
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
            global::Com.Github.Alnerex.Simplertmp.Packets.Abort __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.Abort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Presents Java's InputStream to the managed ReadBody as a System.IO.Stream.
            // DoNotTransfer leaves the reference owned by the JNI caller.
            global::System.IO.Stream p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native__in, JniHandleOwnership.DoNotTransfer);
            __this.ReadBody (p0);
        }

        static IntPtr id_readBody_Ljava_io_InputStream_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Abort']/method[@name='readBody' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
        [Register("readBody", "(Ljava/io/InputStream;)V", "GetReadBody_Ljava_io_InputStream_Handler")]
        public override unsafe void ReadBody (global::System.IO.Stream @in)
        {
            if (id_readBody_Ljava_io_InputStream_ == IntPtr.Zero)
                id_readBody_Ljava_io_InputStream_ = JNIEnv.GetMethodID (class_ref, "readBody", "(Ljava/io/InputStream;)V");
            // Wraps the .NET Stream as a Java InputStream local reference so that the Java
            // readBody can read from it.
            IntPtr native_in = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@in);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_in);

                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_readBody_Ljava_io_InputStream_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readBody", "(Ljava/io/InputStream;)V"), __args);
            } finally {
                // Deleted in finally, so the local reference is released even when the Java
                // readBody throws.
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
        /// Entry point from Java for size(). The value returned by the managed Size, which may be a
        /// subclass override, goes back to Java as an int.
        /// </summary>
        static int n_Size (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Github.Alnerex.Simplertmp.Packets.Abort __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.Abort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Size ();
        }

        static IntPtr id_size;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Abort']/method[@name='size' and count(parameter)=0]"
        [Register("size", "()I", "GetSizeHandler")]
        protected override unsafe int Size ()
        {
            if (id_size == IntPtr.Zero)
                id_size = JNIEnv.GetMethodID (class_ref, "size", "()I");

            // Uses the same dispatch rule as the other members: a virtual call for a plain Abort,
            // and a nonvirtual call fixed to Abort's Java size() for a managed subclass.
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
            global::Com.Github.Alnerex.Simplertmp.Packets.Abort __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.Abort> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Presents Java's OutputStream as a .NET Stream for the managed WriteBody, without
            // taking over the JNI reference.
            global::System.IO.Stream p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native__out, JniHandleOwnership.DoNotTransfer);
            __this.WriteBody (p0);
        }

        static IntPtr id_writeBody_Ljava_io_OutputStream_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Abort']/method[@name='writeBody' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
        [Register("writeBody", "(Ljava/io/OutputStream;)V", "GetWriteBody_Ljava_io_OutputStream_Handler")]
        protected override unsafe void WriteBody (global::System.IO.Stream @out)
        {
            if (id_writeBody_Ljava_io_OutputStream_ == IntPtr.Zero)
                id_writeBody_Ljava_io_OutputStream_ = JNIEnv.GetMethodID (class_ref, "writeBody", "(Ljava/io/OutputStream;)V");
            // Local Java OutputStream reference that wraps @out. The finally block deletes it
            // after the call returns or throws.
            IntPtr native_out = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (@out);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_out);

                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_writeBody_Ljava_io_OutputStream_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeBody", "(Ljava/io/OutputStream;)V"), __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_out);
            }
        }
    }
}
