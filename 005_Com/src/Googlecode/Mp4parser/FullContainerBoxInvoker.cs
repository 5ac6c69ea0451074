/*
 * Concrete internal subclass that only wraps an existing Java handle; because ThresholdType
 * reports its own type, every call made through it takes the virtual JNI path.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser
{
    [global::Android.Runtime.Register ("com/googlecode/mp4parser/FullContainerBox", DoNotGenerateAcw=true)]
    internal class FullContainerBoxInvoker : FullContainerBox {

        public FullContainerBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

        protected override global::System.Type ThresholdType {
            get { return typeof (FullContainerBoxInvoker); }
        }
    }
}
