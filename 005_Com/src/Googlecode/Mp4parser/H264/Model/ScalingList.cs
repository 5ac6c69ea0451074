/*
 * Wraps a Java ScalingList object so managed code can get and set its int array field sc and its
 * boolean field useDefaultScalingMatrixFlag, construct one, parse one with the static Read from a
 * CAVLCReader, and serialize one with Write. Each member resolves its JNI class, field or method
 * ID once and caches it in a static IntPtr, where zero means not yet looked up. Java calls to
 * write arrive at n_Write, which calls the virtual Write, and Write compares the runtime type with
 * ThresholdType to choose between a virtual and a non-virtual Java call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.H264.Model
{
    [global::Android.Runtime.RegisterAttribute("com/googlecode/mp4parser/h264/model/ScalingList", DoNotGenerateAcw = true)]
    public class ScalingList : global::Java.Lang.Object
    {
        static IntPtr sc_jfieldId;
        [global::Android.Runtime.RegisterAttribute("sc")]
        public global::System.Collections.Generic.IList<int> Sc
        {
            get
            {
                if (sc_jfieldId == IntPtr.Zero)
                    sc_jfieldId = JNIEnv.GetFieldID(class_ref, "sc", "[I");
                // Ownership of the local reference returned by GetObjectField passes to the array
                // wrapper, so, unlike the setter, nothing deletes it here.
                return global::Android.Runtime.JavaArray<int>.FromJniHandle(JNIEnv.GetObjectField(Handle, sc_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (sc_jfieldId == IntPtr.Zero)
                    sc_jfieldId = JNIEnv.GetFieldID(class_ref, "sc", "[I");
                // The list becomes a new Java int array behind a local reference. Once SetField
                // stores it, the field holds its own reference, so the finally block deletes the
                // local one even if SetField throws.
                IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle(value);
                try
                {
                    JNIEnv.SetField(Handle, sc_jfieldId, native_value);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }
        internal static new IntPtr class_ref
        {
            get
            {
                // FindClass stores the resolved class in java_class_handle through the ref
                // argument, so later calls reuse it.
                return JNIEnv.FindClass("com/googlecode/mp4parser/h264/model/ScalingList", ref java_class_handle);
            }
        }
        static IntPtr useDefaultScalingMatrixFlag_jfieldId;
        [global::Android.Runtime.RegisterAttribute("useDefaultScalingMatrixFlag")]
        public bool UseDefaultScalingMatrixFlag
        {
            get
            {
                if (useDefaultScalingMatrixFlag_jfieldId == System.IntPtr.Zero)
                    useDefaultScalingMatrixFlag_jfieldId = JNIEnv.GetFieldID(class_ref, "useDefaultScalingMatrixFlag", "Z");
                return JNIEnv.GetBooleanField(Handle, useDefaultScalingMatrixFlag_jfieldId);
            }
            set
            {
                if (useDefaultScalingMatrixFlag_jfieldId == IntPtr.Zero)
                    useDefaultScalingMatrixFlag_jfieldId = JNIEnv.GetFieldID(class_ref, "useDefaultScalingMatrixFlag", "Z");
                JNIEnv.SetField(Handle, useDefaultScalingMatrixFlag_jfieldId, value);
            }
        }
        internal static IntPtr java_class_handle;
        protected override IntPtr ThresholdClass
        {
            get
            {
                return class_ref;
            }
        }
        protected override global::System.Type ThresholdType
        {
            get
            {
                return typeof(ScalingList);
            }
        }
        /// <summary>
        /// Wraps an existing Java object, as Read does through GetObject; transfer says whether
        /// this wrapper takes over the reference.
        /// </summary>
        protected ScalingList(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
        static IntPtr id_ctor;
        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public ScalingList() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means a Java peer is already attached, so no second Java object is
            // created.
            if (Handle != IntPtr.Zero)
                return;
            // A managed subclass needs a Java peer of its own type, so the instance is created
            // from GetType() with the no-argument signature instead of from the ScalingList class.
            if (GetType() != typeof(ScalingList))
            {
                SetHandle(
                        JNIEnv.StartCreateInstance(GetType(), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V");
                return;
            }
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            SetHandle(
                    JNIEnv.StartCreateInstance(class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
        }
        static IntPtr id_read_Lcom_googlecode_mp4parser_h264_read_CAVLCReader_I;
        [global::Android.Runtime.RegisterAttribute("read", "(Lcom/googlecode/mp4parser/h264/read/CAVLCReader;I)Lcom/googlecode/mp4parser/h264/model/ScalingList;", "")]
        public unsafe static global::Com.Googlecode.Mp4parser.H264.Model.ScalingList Read(global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader @is, int sizeOfScalingList)
        {
            if (id_read_Lcom_googlecode_mp4parser_h264_read_CAVLCReader_I == IntPtr.Zero)
                id_read_Lcom_googlecode_mp4parser_h264_read_CAVLCReader_I = JNIEnv.GetStaticMethodID(class_ref, "read", "(Lcom/googlecode/mp4parser/h264/read/CAVLCReader;I)Lcom/googlecode/mp4parser/h264/model/ScalingList;");
            // The reader and the size go into stack-allocated JValue slots in the order of the
            // Java signature.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(@is);
            __args[1] = new JValue(sizeOfScalingList);
            // GetObject takes over the returned local reference and yields a managed ScalingList
            // wrapper for it.
            var __rm = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.ScalingList>(JNIEnv.CallStaticObjectMethod(class_ref, id_read_Lcom_googlecode_mp4parser_h264_read_CAVLCReader_I, __args), JniHandleOwnership.TransferLocalRef);
            return __rm;
        }
        static Delegate cb_write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_;
#pragma warning disable 0169
        /// <summary>
        /// Write's RegisterAttribute names this method. It creates the delegate to n_Write once and
        /// caches it, so Java calls to write can reach managed code.
        /// </summary>
        static Delegate GetWrite_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_Handler()
        {
            if (cb_write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_ == null)
                cb_write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_Write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_);
            return cb_write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_;
        }

        static void n_Write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_(IntPtr jnienv, IntPtr native__this, IntPtr native__out)
        {
            // Both handles belong to the incoming JNI call, so DoNotTransfer wraps them without
            // taking ownership. Calling the virtual Write lets a managed override handle the call.
            Com.Googlecode.Mp4parser.H264.Model.ScalingList __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.H264.Model.ScalingList>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter p0 = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter>(native__out, JniHandleOwnership.DoNotTransfer);
            __this.Write(p0);
        }
#pragma warning restore 0169
        static IntPtr id_write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_;
        [global::Android.Runtime.RegisterAttribute("write", "(Lcom/googlecode/mp4parser/h264/write/CAVLCWriter;)V", "GetWrite_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_Handler")]
        public virtual unsafe void Write(global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter @out)
        {
            if (id_write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_ == IntPtr.Zero)
                id_write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_ = JNIEnv.GetMethodID(class_ref, "write", "(Lcom/googlecode/mp4parser/h264/write/CAVLCWriter;)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(@out);
            // For an exact ScalingList, a normal virtual Java call is enough. For a managed
            // subclass, a virtual call would go back through its Java peer into the managed
            // override and loop, so the base Java write is called non-virtually on ThresholdClass,
            // with its method ID looked up on every call.
            if (((object)this).GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "write", "(Lcom/googlecode/mp4parser/h264/write/CAVLCWriter;)V"), __args);
        }
    }
}
