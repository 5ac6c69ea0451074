/*
 * Binds a Java container box class to .NET. The class declares no members of its own, so apart
 * from the JNI plumbing it offers only a no-argument constructor. That constructor creates a Java
 * peer, or keeps one that is already attached.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Googlecode.Mp4parser.Boxes.Apple {
    [Register("com/googlecode/mp4parser/boxes/apple/TaptAtom", DoNotGenerateAcw = true)]
    public class TaptAtom : AbstractContainerBox {
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/apple/TaptAtom", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (TaptAtom); }
        }

        protected TaptAtom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
        static IntPtr id_ctor;

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TaptAtom']/constructor[@name='TaptAtom' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public TaptAtom () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java peer is already attached to this wrapper.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A managed subclass gets its Java instance from its own registered Java type
                // rather than from the cached TaptAtom constructor ID.
                if (GetType () != typeof (TaptAtom)) {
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

    }
}
