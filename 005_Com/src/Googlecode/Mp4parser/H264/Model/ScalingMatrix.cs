/*
 * Wraps a Java ScalingMatrix object, exposing its two fields that hold arrays of ScalingList,
 * ScalingList4x4 and ScalingList8x8, as managed lists, and provides the constructors that create a
 * new Java object or wrap an existing one. Each field ID, the constructor ID and the class handle
 * are resolved through JNI once and cached in static fields, where zero means not yet resolved.
 * The getters wrap the array currently stored in the Java field, and the setters build a new Java
 * array from the given list and store it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.H264.Model
{
    [global::Android.Runtime.RegisterAttribute("com/googlecode/mp4parser/h264/model/ScalingMatrix", DoNotGenerateAcw = true)]
    public class ScalingMatrix : global::Java.Lang.Object
    {
        static IntPtr ScalingList4x4_jfieldId;
        [global::Android.Runtime.RegisterAttribute("ScalingList4x4")]
        public global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.H264.Model.ScalingList> ScalingList4x4
        {
            get
            {
                if (ScalingList4x4_jfieldId == System.IntPtr.Zero)
                    ScalingList4x4_jfieldId = JNIEnv.GetFieldID(class_ref, "ScalingList4x4", "[Lcom/googlecode/mp4parser/h264/model/ScalingList;");
                // Ownership of the local reference from GetObjectField passes to the array
                // wrapper, so no DeleteLocalRef follows here.
                return global::Android.Runtime.JavaArray<global::Com.Googlecode.Mp4parser.H264.Model.ScalingList>.FromJniHandle(JNIEnv.GetObjectField(Handle, ScalingList4x4_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (ScalingList4x4_jfieldId == System.IntPtr.Zero)
                    ScalingList4x4_jfieldId = JNIEnv.GetFieldID(class_ref, "ScalingList4x4", "[Lcom/googlecode/mp4parser/h264/model/ScalingList;");
                // The list is converted to a new local Java array of ScalingList. After SetField
                // stores it, the finally block releases the local reference even if the store
                // throws.
                IntPtr native_value = global::Android.Runtime.JavaArray<global::Com.Googlecode.Mp4parser.H264.Model.ScalingList>.ToLocalJniHandle(value);
                try
                {
                    JNIEnv.SetField(Handle, ScalingList4x4_jfieldId, native_value);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }
        /// <summary>
        /// ScalingList8x8 uses its own cached field ID and the same get and set pattern as
        /// ScalingList4x4.
        /// </summary>
        static IntPtr ScalingList8x8_jfieldId;
        [global::Android.Runtime.RegisterAttribute("ScalingList8x8")]
        public global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.H264.Model.ScalingList> ScalingList8x8
        {
            get
            {
                if (ScalingList8x8_jfieldId == System.IntPtr.Zero)
                    ScalingList8x8_jfieldId = JNIEnv.GetFieldID(class_ref, "ScalingList8x8", "[Lcom/googlecode/mp4parser/h264/model/ScalingList;");
                return global::Android.Runtime.JavaArray<global::Com.Googlecode.Mp4parser.H264.Model.ScalingList>.FromJniHandle(JNIEnv.GetObjectField(Handle, ScalingList8x8_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (ScalingList8x8_jfieldId == System.IntPtr.Zero)
                    ScalingList8x8_jfieldId = JNIEnv.GetFieldID(class_ref, "ScalingList8x8", "[Lcom/googlecode/mp4parser/h264/model/ScalingList;");
                IntPtr native_value = global::Android.Runtime.JavaArray<global::Com.Googlecode.Mp4parser.H264.Model.ScalingList>.ToLocalJniHandle(value);
                try
                {
                    JNIEnv.SetField(Handle, ScalingList8x8_jfieldId, native_value);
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
                // FindClass caches the resolved class in java_class_handle through the ref
                // argument, so the lookup runs once.
                return JNIEnv.FindClass("com/googlecode/mp4parser/h264/model/ScalingMatrix", ref java_class_handle);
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
                return typeof(ScalingMatrix);
            }
        }
        /// <summary>
        /// Wraps an existing Java handle; transfer decides whether this wrapper takes ownership of
        /// that reference.
        /// </summary>
        protected ScalingMatrix(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
        static IntPtr id_ctor;
        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public ScalingMatrix() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A Handle that is already set means a Java peer exists, so the constructor stops
            // here.
            if (Handle != IntPtr.Zero)
                return;
            // A managed subclass is created from its own runtime type so that its Java peer
            // matches it, not ScalingMatrix.
            if (GetType() != typeof(ScalingMatrix))
            {
                SetHandle(
                        JNIEnv.StartCreateInstance(GetType(), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V");
                return;
            }
            // For the exact type, the no-argument Java constructor ID is cached once and the
            // object is created on class_ref.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            SetHandle(
                    JNIEnv.StartCreateInstance(class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
        }
    }
}
