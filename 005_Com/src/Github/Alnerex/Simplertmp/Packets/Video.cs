/*
 * Exposes a Java video content packet, a subclass of ContentData, to managed code through JNI.
 * Both public constructors create the matching Java object and bind it to the new managed
 * instance, one without arguments and one from an RtmpHeader.
 */
using System;
using Android.Runtime;


namespace Com.Github.Alnerex.Simplertmp.Packets {
	[global::Android.Runtime.Register ("com/github/alnerex/simplertmp/packets/Video", DoNotGenerateAcw=true)]
	public class Video : global::Com.Github.Alnerex.Simplertmp.Packets.ContentData {
		/// <summary>
		/// Cached Java class handle, kept apart from ContentData's by the new modifier.
		/// </summary>
		internal new static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/alnerex/simplertmp/packets/Video", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Video); }
		}

		/// <summary>
		/// Wraps an existing Java Video reference without creating a new object.
		/// </summary>
		protected Video (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the constructor with no arguments.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Video']/constructor[@name='Video' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public Video () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound.
			if (Handle != IntPtr.Zero)
				return;

			// Managed subclasses create their own mapped Java type by signature, so their
			// overrides stay reachable from Java.
			if (GetType () != typeof (Video)) {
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

			// Runs the Java constructor after the handle is bound.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached ID of the RtmpHeader constructor, separate from id_ctor.
		/// </summary>
		static IntPtr id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Video']/constructor[@name='Video' and count(parameter)=1 and parameter[1][@type='com.github.alnerex.simplertmp.packets.RtmpHeader']]"
		[Register (".ctor", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", "")]
		public unsafe Video (global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader? header) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JValue [1];
			__args [0] = new JValue (header);
			// Same subclass branch as the constructor without arguments, passing the header along.
			if (GetType () != typeof (Video)) {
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
		}

	}
}
