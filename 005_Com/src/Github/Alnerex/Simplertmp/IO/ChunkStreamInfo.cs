/*
 * Exposes the Java class com/github/alnerex/simplertmp/io/ChunkStreamInfo to .NET by forwarding
 * each property and method over JNI to the Java member of the same name. It also lets Java call
 * back into managed subclasses that override those members. Each instance member looks up its Java
 * method ID once and caches it in a static field. It then calls virtually when the object is
 * exactly ChunkStreamInfo, and non-virtually through ThresholdClass when the object is a managed
 * subclass. The static n_ methods are the reverse path: Java reaches them through the delegates
 * returned by the handler methods named in the Register attributes, and they turn the raw handles
 * back into managed objects before calling the managed member. All of these paths share the class
 * handle cached behind class_ref.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.IO;
using Com.Github.Alnerex.Simplertmp.Packets;

namespace Com.Github.Alnerex.Simplertmp.IO {
	/// <summary>
	/// Ties this type to the existing Java class with this JNI name. DoNotGenerateAcw = true means
	/// no Java callable wrapper is produced for this type itself, so the Java class must already be
	/// present at run time.
	/// </summary>
	[Register ("com/github/alnerex/simplertmp/io/ChunkStreamInfo", DoNotGenerateAcw = true)]
	public class ChunkStreamInfo : global::Java.Lang.Object {

		/// <summary>
		/// Mirrors the Java static field RTMP_CID_AUDIO by its registered name. Because it is a C#
		/// const, its value is copied into each calling assembly at compile time, so changing it
		/// here needs those callers rebuilt. The other five constants below follow the same rule,
		/// with values 2 through 7.
		/// </summary>
		[Register ("RTMP_CID_AUDIO")]
		public const sbyte RtmpCidAudio = 7;

		[Register ("RTMP_CID_OVER_CONNECTION")]
		public const sbyte RtmpCidOverConnection = 3;

		[Register ("RTMP_CID_OVER_CONNECTION2")]
		public const sbyte RtmpCidOverConnection2 = 4;

		[Register ("RTMP_CID_OVER_STREAM")]
		public const sbyte RtmpCidOverStream = 5;

		[Register ("RTMP_CID_PROTOCOL_CONTROL")]
		public const sbyte RtmpCidProtocolControl = 2;

		[Register ("RTMP_CID_VIDEO")]
		public const sbyte RtmpCidVideo = 6;

		/// <summary>
		/// Holds the JNI class reference once it has been found; IntPtr.Zero means it has not been
		/// looked up yet. Every instance and static member below reaches it only through class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The cache field is passed by ref, so FindClass fills java_class_handle on the
				// first call and returns the stored handle afterwards.
				return JNIEnv.FindClass ("com/github/alnerex/simplertmp/io/ChunkStreamInfo", ref java_class_handle);
			}
		}

		/// <summary>
		/// Each member below checks the runtime type before calling into Java. For a subclass, it
		/// calls this Java class's own implementation non-virtually, so a managed override that
		/// calls the base member does not dispatch back into itself through Java.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every member compares GetType() with this value, and only an exact match takes the plain
		/// virtual JNI call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ChunkStreamInfo); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, given its raw handle. The transfer argument
		/// tells the base class whether this wrapper takes over that reference or must leave it to
		/// its owner.
		/// </summary>
		protected ChunkStreamInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor. It is filled the first time an exact
		/// ChunkStreamInfo is constructed and reused after that.
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public ChunkStreamInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java peer already exists, so returning here keeps a
			// second Java instance from being created for the same managed object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is created from the Java type that matches
			// the managed runtime type, so Java calls can reach the subclass's overrides instead
			// of only this class's code.
			if (((object) this).GetType () != typeof (ChunkStreamInfo)) {
				// StartCreateInstance allocates the Java object and FinishCreateInstance then runs
				// its constructor. TransferLocalRef hands the new local reference to this object,
				// which owns it from then on.
				SetHandle (JNIEnv.StartCreateInstance (((object) this).GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				return;
			}

			// Exact-type path: the constructor ID is resolved once against class_ref and shared by
			// all later instances.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached callback delegate, built on the first request from the handler method named in
		/// the getter's Register attribute. Later requests get the same delegate back, and every
		/// other cb_ field below works the same way.
		/// </summary>
		static Delegate cb_getPrevHeaderTx;
		static Delegate GetGetPrevHeaderTxHandler ()
		{
			if (cb_getPrevHeaderTx == null)
				cb_getPrevHeaderTx = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPrevHeaderTx);
			return cb_getPrevHeaderTx;
		}

		/// <summary>
		/// Entry point from Java when a managed subclass overrides PrevHeaderTx. It finds the
		/// managed object for the borrowed handle, reads the property, and returns a fresh local
		/// reference for Java to consume.
		/// </summary>
		static IntPtr n_GetPrevHeaderTx (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ChunkStreamInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PrevHeaderTx);
		}

		static Delegate cb_setPrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_;
		static Delegate GetSetPrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_Handler ()
		{
			if (cb_setPrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ == null)
				cb_setPrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_);
			return cb_setPrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_;
		}

		static void n_SetPrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ (IntPtr jnienv, IntPtr native__this, IntPtr native_prevHeaderTx)
		{
			var __this = global::Java.Lang.Object.GetObject<ChunkStreamInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument handle is borrowed from Java, so DoNotTransfer wraps it without taking
			// over the reference.
			var prevHeaderTx = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (native_prevHeaderTx, JniHandleOwnership.DoNotTransfer);
			__this.PrevHeaderTx = prevHeaderTx;
		}

		/// <summary>
		/// The getter and setter keep separate method IDs, each resolved on first use of its own
		/// accessor.
		/// </summary>
		static IntPtr id_getPrevHeaderTx;
		static IntPtr id_setPrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_;
		/// <summary>
		/// A read goes to the Java getPrevHeaderTx and a write goes to setPrevHeaderTx. The wrapper
		/// keeps no value of its own, so each read asks Java again.
		/// </summary>
		public unsafe virtual global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader PrevHeaderTx {
			[Register ("getPrevHeaderTx", "()Lcom/github/alnerex/simplertmp/packets/RtmpHeader;", "GetGetPrevHeaderTxHandler")]
			get {
				const string __id = "getPrevHeaderTx.()Lcom/github/alnerex/simplertmp/packets/RtmpHeader;";
				if (id_getPrevHeaderTx == IntPtr.Zero)
					id_getPrevHeaderTx = JNIEnv.GetMethodID (class_ref, "getPrevHeaderTx", "()Lcom/github/alnerex/simplertmp/packets/RtmpHeader;");
				try {
					// TransferLocalRef gives the returned local reference to GetObject, so the
					// caller is left with a managed wrapper and no JNI reference to delete.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getPrevHeaderTx), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPrevHeaderTx", "()Lcom/github/alnerex/simplertmp/packets/RtmpHeader;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setPrevHeaderTx", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", "GetSetPrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_Handler")]
			set {
				const string __id = "setPrevHeaderTx.(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V";
				if (id_setPrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ == IntPtr.Zero)
					id_setPrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ = JNIEnv.GetMethodID (class_ref, "setPrevHeaderTx", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V");
				try {
					// The single argument goes into a one-slot JValue array on the stack, which is
					// valid only for the duration of this call. This is why the property is marked
					// unsafe.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setPrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPrevHeaderTx", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_getStoredPacketInputStream;
		static Delegate GetGetStoredPacketInputStreamHandler ()
		{
			if (cb_getStoredPacketInputStream == null)
				cb_getStoredPacketInputStream = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStoredPacketInputStream);
			return cb_getStoredPacketInputStream;
		}

		/// <summary>
		/// Callback for managed overrides of StoredPacketInputStream. It returns the managed
		/// property's value to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetStoredPacketInputStream (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ChunkStreamInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.StoredPacketInputStream);
		}

		static IntPtr id_getStoredPacketInputStream;
		/// <summary>
		/// Read-only in this binding: only a getter is registered, so no setter and no setter
		/// callback exist here.
		/// </summary>
		public virtual global::Java.IO.ByteArrayInputStream StoredPacketInputStream {
			[Register ("getStoredPacketInputStream", "()Ljava/io/ByteArrayInputStream;", "GetGetStoredPacketInputStreamHandler")]
			get {
				const string __id = "getStoredPacketInputStream.()Ljava/io/ByteArrayInputStream;";
				if (id_getStoredPacketInputStream == IntPtr.Zero)
					id_getStoredPacketInputStream = JNIEnv.GetMethodID (class_ref, "getStoredPacketInputStream", "()Ljava/io/ByteArrayInputStream;");
				try {
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.IO.ByteArrayInputStream> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getStoredPacketInputStream), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.IO.ByteArrayInputStream> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStoredPacketInputStream", "()Ljava/io/ByteArrayInputStream;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_canReusePrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_;
		static Delegate GetCanReusePrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_Handler ()
		{
			if (cb_canReusePrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_ == null)
				cb_canReusePrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_CanReusePrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_);
			return cb_canReusePrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_;
		}

		/// <summary>
		/// Java-to-managed entry for overrides of CanReusePrevHeaderTx. The message type handle is
		/// borrowed, so it is wrapped with DoNotTransfer and stays owned by Java.
		/// </summary>
		static bool n_CanReusePrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_forMessageType)
		{
			var __this = global::Java.Lang.Object.GetObject<ChunkStreamInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var forMessageType = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType> (native_forMessageType, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CanReusePrevHeaderTx (forMessageType);
			return __ret;
		}

		static IntPtr id_canReusePrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_;
		[Register ("canReusePrevHeaderTx", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;)Z", "GetCanReusePrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_Handler")]
		public unsafe virtual bool CanReusePrevHeaderTx (global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType forMessageType)
		{
			const string __id = "canReusePrevHeaderTx.(Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;)Z";
			if (id_canReusePrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_ == IntPtr.Zero)
				id_canReusePrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_ = JNIEnv.GetMethodID (class_ref, "canReusePrevHeaderTx", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (forMessageType);
				bool __rm;
				if (((object) this).GetType () == ThresholdType)
					__rm =  JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_canReusePrevHeaderTx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_, __args);
				else
					__rm =  JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "canReusePrevHeaderTx", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;)Z"), __args);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_clearStoredChunks;
		static Delegate GetClearStoredChunksHandler ()
		{
			if (cb_clearStoredChunks == null)
				cb_clearStoredChunks = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearStoredChunks);
			return cb_clearStoredChunks;
		}

		/// <summary>
		/// Callback for managed overrides of ClearStoredChunks. It takes no arguments from Java and
		/// sends nothing back.
		/// </summary>
		static void n_ClearStoredChunks (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ChunkStreamInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearStoredChunks ();
		}

		static IntPtr id_clearStoredChunks;
		[Register ("clearStoredChunks", "()V", "GetClearStoredChunksHandler")]
		public virtual void ClearStoredChunks ()
		{
			const string __id = "clearStoredChunks.()V";
			if (id_clearStoredChunks == IntPtr.Zero)
				id_clearStoredChunks = JNIEnv.GetMethodID (class_ref, "clearStoredChunks", "()V");
			try {
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_clearStoredChunks);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearStoredChunks", "()V"));
			} finally {
			}
		}

		static Delegate cb_markAbsoluteTimestampTx;
		static Delegate GetMarkAbsoluteTimestampTxHandler ()
		{
			if (cb_markAbsoluteTimestampTx == null)
				cb_markAbsoluteTimestampTx = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_MarkAbsoluteTimestampTx);
			return cb_markAbsoluteTimestampTx;
		}

		/// <summary>
		/// Callback for overrides of MarkAbsoluteTimestampTx; the managed result is handed back to
		/// Java as a JNI long.
		/// </summary>
		static long n_MarkAbsoluteTimestampTx (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ChunkStreamInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MarkAbsoluteTimestampTx ();
		}

		static IntPtr id_markAbsoluteTimestampTx;
		[Register ("markAbsoluteTimestampTx", "()J", "GetMarkAbsoluteTimestampTxHandler")]
		public virtual long MarkAbsoluteTimestampTx ()
		{
			const string __id = "markAbsoluteTimestampTx.()J";
			if (id_markAbsoluteTimestampTx == IntPtr.Zero)
				id_markAbsoluteTimestampTx = JNIEnv.GetMethodID (class_ref, "markAbsoluteTimestampTx", "()J");
			try {
				if (((object) this).GetType () == ThresholdType)
					return  JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_markAbsoluteTimestampTx);
				else
					return  JNIEnv.CallNonvirtualLongMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "markAbsoluteTimestampTx", "()J"));
			} finally {
			}
		}

		static Delegate cb_markDeltaTimestampTx;
		static Delegate GetMarkDeltaTimestampTxHandler ()
		{
			if (cb_markDeltaTimestampTx == null)
				cb_markDeltaTimestampTx = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_MarkDeltaTimestampTx);
			return cb_markDeltaTimestampTx;
		}

		/// <summary>
		/// Callback for overrides of MarkDeltaTimestampTx, handled the same way as the
		/// absolute-timestamp callback above.
		/// </summary>
		static long n_MarkDeltaTimestampTx (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ChunkStreamInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MarkDeltaTimestampTx ();
		}

		static IntPtr id_markDeltaTimestampTx;
		[Register ("markDeltaTimestampTx", "()J", "GetMarkDeltaTimestampTxHandler")]
		public virtual long MarkDeltaTimestampTx ()
		{
			const string __id = "markDeltaTimestampTx.()J";
			if (id_markDeltaTimestampTx == IntPtr.Zero)
				id_markDeltaTimestampTx = JNIEnv.GetMethodID (class_ref, "markDeltaTimestampTx", "()J");
			try {
				if (((object) this).GetType () == ThresholdType)
					return  JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_markDeltaTimestampTx);
				else
					return  JNIEnv.CallNonvirtualLongMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "markDeltaTimestampTx", "()J"));
			} finally {
			}
		}

		/// <summary>
		/// The ID must come from GetStaticMethodID, because an ID from GetMethodID identifies an
		/// instance method and cannot be used for a static one.
		/// </summary>
		static IntPtr id_markSessionTimestampTx;
		[Register ("markSessionTimestampTx", "()V", "")]
		public static unsafe void MarkSessionTimestampTx ()
		{
			if (id_markSessionTimestampTx == IntPtr.Zero)
				id_markSessionTimestampTx = JNIEnv.GetStaticMethodID (class_ref, "markSessionTimestampTx", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_markSessionTimestampTx);
			} finally {
			}
		}

		static Delegate cb_prevHeaderRx;
		static Delegate GetPrevHeaderRxHandler ()
		{
			if (cb_prevHeaderRx == null)
				cb_prevHeaderRx = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_PrevHeaderRx);
			return cb_prevHeaderRx;
		}

		/// <summary>
		/// Callback for managed overrides of PrevHeaderRx. Unlike the Tx side, reading and writing
		/// here are two separate methods, prevHeaderRx and setPrevHeaderRx, rather than one
		/// property.
		/// </summary>
		static IntPtr n_PrevHeaderRx (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ChunkStreamInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PrevHeaderRx ());
		}

		static IntPtr id_prevHeaderRx;
		[Register ("prevHeaderRx", "()Lcom/github/alnerex/simplertmp/packets/RtmpHeader;", "GetPrevHeaderRxHandler")]
		public virtual global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader PrevHeaderRx ()
		{
			const string __id = "prevHeaderRx.()Lcom/github/alnerex/simplertmp/packets/RtmpHeader;";
			if (id_prevHeaderRx == IntPtr.Zero)
				id_prevHeaderRx = JNIEnv.GetMethodID (class_ref, "prevHeaderRx", "()Lcom/github/alnerex/simplertmp/packets/RtmpHeader;");
			try {
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_prevHeaderRx), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prevHeaderRx", "()Lcom/github/alnerex/simplertmp/packets/RtmpHeader;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_setPrevHeaderRx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_;
		static Delegate GetSetPrevHeaderRx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_Handler ()
		{
			if (cb_setPrevHeaderRx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ == null)
				cb_setPrevHeaderRx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPrevHeaderRx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_);
			return cb_setPrevHeaderRx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_;
		}

		/// <summary>
		/// Callback for overrides of SetPrevHeaderRx. The header handle is borrowed, and the
		/// managed wrapper is passed on as previousHeader.
		/// </summary>
		static void n_SetPrevHeaderRx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ (IntPtr jnienv, IntPtr native__this, IntPtr native_previousHeader)
		{
			var __this = global::Java.Lang.Object.GetObject<ChunkStreamInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var previousHeader = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (native_previousHeader, JniHandleOwnership.DoNotTransfer);
			__this.SetPrevHeaderRx (previousHeader);
		}

		static IntPtr id_setPrevHeaderRx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_;
		[Register ("setPrevHeaderRx", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", "GetSetPrevHeaderRx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_Handler")]
		public virtual unsafe void SetPrevHeaderRx (global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader previousHeader)
		{
			const string __id = "setPrevHeaderRx.(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V";
			if (id_setPrevHeaderRx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ == IntPtr.Zero)
				id_setPrevHeaderRx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ = JNIEnv.GetMethodID (class_ref, "setPrevHeaderRx", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (previousHeader);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setPrevHeaderRx_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPrevHeaderRx", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_storePacketChunk_Ljava_io_InputStream_I;
		static Delegate GetStorePacketChunk_Ljava_io_InputStream_IHandler ()
		{
			if (cb_storePacketChunk_Ljava_io_InputStream_I == null)
				cb_storePacketChunk_Ljava_io_InputStream_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool>) n_StorePacketChunk_Ljava_io_InputStream_I);
			return cb_storePacketChunk_Ljava_io_InputStream_I;
		}

		/// <summary>
		/// Callback for overrides of StorePacketChunk. InputStreamInvoker wraps the Java
		/// InputStream handle as a .NET Stream without taking ownership, and chunkSize arrives as a
		/// plain int.
		/// </summary>
		static bool n_StorePacketChunk_Ljava_io_InputStream_I (IntPtr jnienv, IntPtr native__this, IntPtr native__in, int chunkSize)
		{
			var __this = global::Java.Lang.Object.GetObject<ChunkStreamInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var @in = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native__in, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.StorePacketChunk (@in, chunkSize);
			return __ret;
		}

		static IntPtr id_storePacketChunk_Ljava_io_InputStream_I;
		[Register ("storePacketChunk", "(Ljava/io/InputStream;I)Z", "GetStorePacketChunk_Ljava_io_InputStream_IHandler")]
		public virtual unsafe bool StorePacketChunk (global::System.IO.Stream @in, int chunkSize)
		{
			const string __id = "storePacketChunk.(Ljava/io/InputStream;I)Z";
			if (id_storePacketChunk_Ljava_io_InputStream_I == IntPtr.Zero)
				id_storePacketChunk_Ljava_io_InputStream_I = JNIEnv.GetMethodID (class_ref, "storePacketChunk", "(Ljava/io/InputStream;I)Z");
			// The Stream is adapted into a Java InputStream, which yields a local reference owned
			// by this method. That reference must stay alive until the JNI call returns.
			IntPtr native__in = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@in);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native__in);
				// The argument order must match the signature (Ljava/io/InputStream;I)Z: the
				// stream in slot 0, then chunkSize as a Java int in slot 1.
				__args [1] = new JValue (chunkSize);
				bool __rm;
				if (((object) this).GetType () == ThresholdType)
					__rm =  JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_storePacketChunk_Ljava_io_InputStream_I, __args);
				else
					__rm =  JNIEnv.CallNonvirtualBooleanMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "storePacketChunk", "(Ljava/io/InputStream;I)Z"), __args);
				return __rm;
			} finally {
				// Deletes the adapter's local reference even if the Java call throws, so repeated
				// calls do not pile up local references in the current JNI frame.
				JNIEnv.DeleteLocalRef (native__in);
			}
		}

	}
}
