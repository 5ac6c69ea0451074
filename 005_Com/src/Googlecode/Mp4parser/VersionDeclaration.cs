/*
 * Wraps a Java class that has a static string field V and a no-argument constructor. V is read
 * from the Java static field on every access; only the field ID is cached. The constructor follows
 * the usual peer pattern and skips creation when a handle is already attached.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='Version']"
    [global::Android.Runtime.Register ("com/googlecode/mp4parser/Version", DoNotGenerateAcw=true)]
    public class Version : global::Java.Lang.Object
    {
        /// <summary>
        /// Field ID for V, looked up once and reused; the field's value itself is not cached.
        /// </summary>
        static IntPtr V_jfieldId;

        [Register ("V")]
        public static string V {
            get {
                if (V_jfieldId == IntPtr.Zero)
                    V_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "V", "Ljava/lang/String;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, V_jfieldId);
                // GetString converts the Java string to a managed one and releases the local
                // reference it was given.
                return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/googlecode/mp4parser/Version", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (Version); }
        }

        protected Version (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static IntPtr id_ctor;
        [Register (".ctor", "()V", "")]
        public Version ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java peer already exists, so no new Java object is made.
            if (Handle != IntPtr.Zero)
                return;

            // A managed subclass gets a Java instance of its own registered type, built with the
            // no-argument constructor, so Java calls can reach its overrides.
            if (GetType () != typeof (Version)) {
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
        }
    }
}
