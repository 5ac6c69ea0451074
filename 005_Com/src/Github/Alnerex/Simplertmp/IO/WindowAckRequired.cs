/*
 * Wraps the Java exception WindowAckRequired so managed code can build one from a byte count and
 * an RtmpPacket, and read both back through BytesRead and RtmpPacket. Because it derives from
 * Java.Lang.Exception, it can be used where a Java throwable is expected. Each getter caches its
 * JNI method ID on first use and picks virtual or nonvirtual dispatch by comparing the runtime
 * type with ThresholdType. The static n_ callbacks let Java reach overrides in managed subclasses.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Alnerex.Simplertmp.IO
{
	[Register ("com/github/alnerex/simplertmp/io/WindowAckRequired", DoNotGenerateAcw=true)]
	public class WindowAckRequired : global::Java.Lang.Exception {
		/// <summary>
		/// Holds this type's own cached class reference, separate from the one in
		/// Java.Lang.Exception, and is filled on the first read of class_ref.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/alnerex/simplertmp/io/WindowAckRequired", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (WindowAckRequired); }
		}

		/// <summary>
		/// Wraps an existing Java exception reference; transfer decides whether this wrapper takes
		/// over that reference.
		/// </summary>
		protected WindowAckRequired (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_ILcom_github_alnerex_simplertmp_packets_RtmpPacket_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.io']/class[@name='WindowAckRequired']/constructor[@name='WindowAckRequired' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.github.alnerex.simplertmp.packets.RtmpPacket']]"
		[Register (".ctor", "(ILcom/github/alnerex/simplertmp/packets/RtmpPacket;)V", "")]
		public unsafe WindowAckRequired (int bytesReadThusFar, global::Com.Github.Alnerex.Simplertmp.Packets.RtmpPacket rtmpPacket) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, returning here keeps the wrapper from getting a
			// second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The arguments are built before the branch because both creation paths pass the same
			// count and packet handle to the Java constructor.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (bytesReadThusFar);
			__args [1] = new JValue (rtmpPacket);
			// A managed subclass is created as its own Java type, found from GetType(), so its
			// overrides are reachable from Java.
			if (GetType () != typeof (WindowAckRequired)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(ILcom/github/alnerex/simplertmp/packets/RtmpPacket;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(ILcom/github/alnerex/simplertmp/packets/RtmpPacket;)V", __args);
				return;
			}

			// For the exact type, the constructor ID is cached once and the Java object is
			// allocated and then constructed in two steps after SetHandle.
			if (id_ctor_ILcom_github_alnerex_simplertmp_packets_RtmpPacket_ == IntPtr.Zero)
				id_ctor_ILcom_github_alnerex_simplertmp_packets_RtmpPacket_ = JNIEnv.GetMethodID (class_ref, "<init>", "(ILcom/github/alnerex/simplertmp/packets/RtmpPacket;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_ILcom_github_alnerex_simplertmp_packets_RtmpPacket_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_ILcom_github_alnerex_simplertmp_packets_RtmpPacket_, __args);
		}

		static Delegate cb_getBytesRead;
		#pragma warning disable 0169
		static Delegate GetGetBytesReadHandler ()
		{
			if (cb_getBytesRead == null)
				cb_getBytesRead = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBytesRead);
			return cb_getBytesRead;
		}

		/// <summary>
		/// Looks up the wrapper without taking over native__this, then reads the virtual property
		/// so a subclass override supplies the value.
		/// </summary>
		static int n_GetBytesRead (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.IO.WindowAckRequired __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.IO.WindowAckRequired> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BytesRead;
		}
		#pragma warning restore 0169

		static IntPtr id_getBytesRead;
		public virtual int BytesRead {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.io']/class[@name='WindowAckRequired']/method[@name='getBytesRead' and count(parameter)=0]"
			[Register ("getBytesRead", "()I", "GetGetBytesReadHandler")]
			get {
				if (id_getBytesRead == IntPtr.Zero)
					id_getBytesRead = JNIEnv.GetMethodID (class_ref, "getBytesRead", "()I");
				// A subclass is routed to the WindowAckRequired Java getter through the nonvirtual
				// call, so a base call from its override does not recurse.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getBytesRead);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBytesRead", "()I"));
			}
		}

		static Delegate cb_getRtmpPacket;
		#pragma warning disable 0169
		static Delegate GetGetRtmpPacketHandler ()
		{
			if (cb_getRtmpPacket == null)
				cb_getRtmpPacket = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRtmpPacket);
			return cb_getRtmpPacket;
		}

		static IntPtr n_GetRtmpPacket (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.IO.WindowAckRequired __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.IO.WindowAckRequired> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RtmpPacket);
		}
		#pragma warning restore 0169

		static IntPtr id_getRtmpPacket;
		public virtual global::Com.Github.Alnerex.Simplertmp.Packets.RtmpPacket RtmpPacket {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.io']/class[@name='WindowAckRequired']/method[@name='getRtmpPacket' and count(parameter)=0]"
			[Register ("getRtmpPacket", "()Lcom/github/alnerex/simplertmp/packets/RtmpPacket;", "GetGetRtmpPacketHandler")]
			get {
				if (id_getRtmpPacket == IntPtr.Zero)
					id_getRtmpPacket = JNIEnv.GetMethodID (class_ref, "getRtmpPacket", "()Lcom/github/alnerex/simplertmp/packets/RtmpPacket;");
				// The returned packet reference is wrapped by GetObject, which takes over its
				// local reference through TransferLocalRef.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpPacket> (JNIEnv.CallObjectMethod  (Handle, id_getRtmpPacket), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpPacket> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRtmpPacket", "()Lcom/github/alnerex/simplertmp/packets/RtmpPacket;")), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
