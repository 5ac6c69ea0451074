/*
 * Lets .NET code create and hold instances of the Java Audio packet class, which extends
 * ContentData, through Xamarin.Android's JNI bindings. The two public constructors either build
 * the Java object directly through a cached constructor method ID or, when a managed subclass is
 * being constructed, ask the runtime to create that subclass's Java peer. The protected handle
 * constructor only wraps a Java reference that already exists.
 */
using System;
using Android.Runtime;

namespace Com.Github.Alnerex.Simplertmp.Packets
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Audio']"
	[global::Android.Runtime.Register ("com/github/alnerex/simplertmp/packets/Audio", DoNotGenerateAcw=true)]
	public partial class Audio : global::Com.Github.Alnerex.Simplertmp.Packets.ContentData {
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// The handle field is passed by ref so the class lookup result is stored there and
				// reused on later reads.
				return JNIEnv.FindClass ("com/github/alnerex/simplertmp/packets/Audio", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Audio); }
		}

		protected Audio (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Audio']/constructor[@name='Audio' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public Audio () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached to this object, so building a
			// second Java object here would leave one of them unused.
			if (Handle != IntPtr.Zero)
				return;

			  try {
				// For a managed subclass, the runtime type is used so the Java object created is
				// the subclass's own peer rather than a plain Audio; the cached constructor ID
				// belongs to Audio's class and would not fit.
				if (GetType () != typeof (Audio)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor method ID is looked up on first use only and then kept in the
				// static field for every later construction.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Audio']/constructor[@name='Audio' and count(parameter)=1 and parameter[1][@type='com.github.alnerex.simplertmp.packets.RtmpHeader']]"
		[Register (".ctor", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", "")]
		public unsafe Audio (global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader header) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			 // The header is packed into a single stack-allocated JNI argument slot, matching the
			 // one-parameter constructor signature.
			 unsafe{ JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (header);
				  try {
					if (GetType () != typeof (Audio)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", __args),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", __args);
						return;
					}

					if (id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ == IntPtr.Zero)
						id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_, __args);
				} finally {
				}
			}
		}

	}
}
