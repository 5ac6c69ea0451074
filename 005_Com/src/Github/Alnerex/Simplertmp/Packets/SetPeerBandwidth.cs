/*
 * Exposes a Java packet class to managed code through JNI: each member finds and caches a Java
 * class reference or method ID on first use, forwards its arguments to the matching Java method
 * and converts the result back. The constructors create the Java peer in two steps and bind it to
 * the managed object between them. Members that Java may call back into are paired with a cached
 * delegate and an n_ entry point, named in each Register attribute, that recover the managed
 * instance from the native handle and run the managed member. Instance calls choose virtual or
 * nonvirtual dispatch by comparing the runtime type with ThresholdType. The nested LimitType wraps
 * a Java enum whose three constants, integer value and lookups are all read through static JNI
 * calls.
 */
using System;
using System.IO;

using Android.Runtime;
using Com.Github.Alnerex.Simplertmp.IO;
using System.Runtime.CompilerServices;

namespace Com.Github.Alnerex.Simplertmp.Packets
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetPeerBandwidth']"
	[global::Android.Runtime.Register ("com/github/alnerex/simplertmp/packets/SetPeerBandwidth", DoNotGenerateAcw=true)]
	public class SetPeerBandwidth : global::Com.Github.Alnerex.Simplertmp.Packets.RtmpPacket {

		/// <summary>
		/// Cached Java class reference, zero until class_ref is first read. The new modifier hides
		/// the base class's field of the same name, so each class keeps its own cached reference.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// FindClass stores the result in java_class_handle on the first call and returns the
		/// cached value afterwards; every method ID and constructor below resolves against this
		/// class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/alnerex/simplertmp/packets/SetPeerBandwidth", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used as the target class for nonvirtual calls whenever the instance is a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each instance member compares this with GetType(). If they are equal, the object is
		/// exactly this type and a plain virtual Java call is made. Otherwise the subclass path
		/// pins the call to this class's Java implementation.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SetPeerBandwidth); }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer value tells the base how to treat
		/// javaReference; for example, DoNotTransfer leaves the caller's reference alone.
		/// </summary>
		protected SetPeerBandwidth (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the one-argument Java constructor. It stays zero until this exact type is
		/// constructed directly for the first time.
		/// </summary>
		static IntPtr id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetPeerBandwidth']/constructor[@name='SetPeerBandwidth' and count(parameter)=1 and parameter[1][@type='com.github.alnerex.simplertmp.packets.RtmpHeader']]"
		[Register (".ctor", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", "")]
		public unsafe SetPeerBandwidth (global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader header) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java peer already exists, as when the managed object is
			// being made for an existing Java instance, so a second Java object must not be
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// The argument buffer lives on the stack only for this call; the JValue carries the
			// Java handle of header.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (header);
			// For a managed subclass, the Java type to create comes from GetType(). The subclass's
			// own Java class is then created with the same constructor signature, rather than this
			// class.
			if (GetType () != typeof (SetPeerBandwidth)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// The handle is attached after allocation and before FinishCreateInstance runs the
				// Java constructor, so calls made back during construction can map to this managed
				// object.
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", __args);
				return;
			}

			// Looked up once and reused. The ID belongs to class_ref, which is why this path is
			// taken only when GetType() is exactly SetPeerBandwidth.
			if (id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ == IntPtr.Zero)
				id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V");
			// TransferLocalRef hands the new local reference to this object, which holds its own
			// reference from then on.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle,
					class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_, __args);
		}

		/// <summary>
		/// Method ID of the three-argument Java constructor, resolved the first time this exact
		/// type is built with those arguments.
		/// </summary>
		static IntPtr id_ctor_ILcom_github_alnerex_simplertmp_packets_SetPeerBandwidth_LimitType_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetPeerBandwidth']/constructor[@name='SetPeerBandwidth' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='com.github.alnerex.simplertmp.packets.SetPeerBandwidth.LimitType'] and parameter[3][@type='com.github.alnerex.simplertmp.io.ChunkStreamInfo']]"
		[Register (".ctor", "(ILcom/github/alnerex/simplertmp/packets/SetPeerBandwidth$LimitType;Lcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V", "")]
		public unsafe SetPeerBandwidth (int acknowledgementWindowSize, global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth.LimitType limitType, global::Com.Github.Alnerex.Simplertmp.IO.ChunkStreamInfo channelInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same rule as the header constructor: an existing peer means nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			// The three slots follow the Java signature order: the int, then the enum wrapper's
			// handle, then the channel info's handle. Any other order would not match the
			// descriptor passed with them.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (acknowledgementWindowSize);
			__args [1] = new JValue (limitType);
			__args [2] = new JValue (channelInfo);
			// Subclass branch as in the header constructor, using this constructor's descriptor
			// against the subclass's Java type.
			if (GetType () != typeof (SetPeerBandwidth)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(ILcom/github/alnerex/simplertmp/packets/SetPeerBandwidth$LimitType;Lcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(ILcom/github/alnerex/simplertmp/packets/SetPeerBandwidth$LimitType;Lcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V", __args);
				return;
			}

			if (id_ctor_ILcom_github_alnerex_simplertmp_packets_SetPeerBandwidth_LimitType_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_ == IntPtr.Zero)
				id_ctor_ILcom_github_alnerex_simplertmp_packets_SetPeerBandwidth_LimitType_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_ = JNIEnv.GetMethodID (class_ref, "<init>", "(ILcom/github/alnerex/simplertmp/packets/SetPeerBandwidth$LimitType;Lcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_ILcom_github_alnerex_simplertmp_packets_SetPeerBandwidth_LimitType_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_, __args),
					JniHandleOwnership.TransferLocalRef);
			// Binding happened in SetHandle just before, so the Java constructor runs with the
			// managed peer already attached.
			JNIEnv.FinishCreateInstance (Handle,
					class_ref, id_ctor_ILcom_github_alnerex_simplertmp_packets_SetPeerBandwidth_LimitType_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_, __args);
		}

		/// <summary>
		/// Delegate for the Java getter callback; the handler below creates it at most once.
		/// </summary>
		static Delegate cb_getAcknowledgementWindowSize;
#pragma warning disable 0169
		/// <summary>
		/// Reached by name through the getter's Register attribute rather than called in this
		/// class. CreateDelegate wraps n_GetAcknowledgementWindowSize so it can be registered as
		/// the native implementation.
		/// </summary>
		static Delegate GetGetAcknowledgementWindowSizeHandler ()
		{
			if (cb_getAcknowledgementWindowSize == null)
				cb_getAcknowledgementWindowSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAcknowledgementWindowSize);
			return cb_getAcknowledgementWindowSize;
		}

		/// <summary>
		/// Runs when Java calls the getter on an object with a managed peer. GetObject maps
		/// native__this to that object without taking ownership, because the JNI caller owns the
		/// reference. The virtual property then runs, including any managed override.
		/// </summary>
		static int n_GetAcknowledgementWindowSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AcknowledgementWindowSize;
		}
#pragma warning restore 0169

		static Delegate cb_setAcknowledgementWindowSize_I;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy creation as the getter handler, for the setter callback.
		/// </summary>
		static Delegate GetSetAcknowledgementWindowSize_IHandler ()
		{
			if (cb_setAcknowledgementWindowSize_I == null)
				cb_setAcknowledgementWindowSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAcknowledgementWindowSize_I);
			return cb_setAcknowledgementWindowSize_I;
		}

		/// <summary>
		/// Maps the Java receiver to its managed object and assigns through the virtual property,
		/// so a managed override of the setter sees values written from Java.
		/// </summary>
		static void n_SetAcknowledgementWindowSize_I (IntPtr jnienv, IntPtr native__this, int acknowledgementWindowSize)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AcknowledgementWindowSize = acknowledgementWindowSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter method IDs, each resolved on the first use of its accessor.
		/// </summary>
		static IntPtr id_getAcknowledgementWindowSize;
		static IntPtr id_setAcknowledgementWindowSize_I;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetPeerBandwidth']/field[@name='acknowledgementWindowSize']"
		public virtual unsafe int AcknowledgementWindowSize {
			[Register ("getAcknowledgementWindowSize", "()I", "GetGetAcknowledgementWindowSizeHandler")]
			get {
				if (id_getAcknowledgementWindowSize == IntPtr.Zero)
					id_getAcknowledgementWindowSize = JNIEnv.GetMethodID (class_ref, "getAcknowledgementWindowSize", "()I");
				try {
					// For the exact type, CallIntMethod dispatches virtually. For a subclass, the
					// nonvirtual call on ThresholdClass, with its ID looked up on every call,
					// reaches this class's Java getter; a virtual call there would dispatch to the
					// subclass's override again.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getAcknowledgementWindowSize);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAcknowledgementWindowSize", "()I"));
				} finally {
				}
			}
			[Register ("setAcknowledgementWindowSize", "(I)V", "GetSetAcknowledgementWindowSize_IHandler")]
			set {
				if (id_setAcknowledgementWindowSize_I == IntPtr.Zero)
					id_setAcknowledgementWindowSize_I = JNIEnv.GetMethodID (class_ref, "setAcknowledgementWindowSize", "(I)V");
				try {
					// The new value goes in the single stack slot that matches the (I)V signature.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Same threshold choice as the getter, so a subclass setter that calls base
					// reaches the Java setter directly.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setAcknowledgementWindowSize_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAcknowledgementWindowSize", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to array(), created once by the handler below.
		/// </summary>
		static Delegate cb_array;
#pragma warning disable 0169
		static Delegate GetArrayHandler ()
		{
			if (cb_array == null)
				cb_array = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Array);
			return cb_array;
		}

		static IntPtr n_Array (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray builds a Java byte array from the managed result and returns it to the Java
			// caller.
			return JNIEnv.NewArray (__this.Array ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for array(), resolved on first call.
		/// </summary>
		static IntPtr id_array;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetPeerBandwidth']/method[@name='array' and count(parameter)=0]"
		[Register ("array", "()[B", "GetArrayHandler")]
		protected override unsafe byte[] Array ()
		{
			if (id_array == IntPtr.Zero)
				id_array = JNIEnv.GetMethodID (class_ref, "array", "()[B");
			try {

				// GetArray turns the returned Java byte[] into a managed byte[]; TransferLocalRef
				// releases the local reference the call produced.
				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_array), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "array", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the getLimitType callback, created on first request.
		/// </summary>
		static Delegate cb_getLimitType;
#pragma warning disable 0169
		static Delegate GetGetLimitTypeHandler ()
		{
			if (cb_getLimitType == null)
				cb_getLimitType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLimitType);
			return cb_getLimitType;
		}

		static IntPtr n_GetLimitType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives the Java caller a fresh local reference to the enum object
			// returned by the managed method.
			return JNIEnv.ToLocalJniHandle (__this.GetLimitType ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getLimitType, resolved once.
		/// </summary>
		static IntPtr id_getLimitType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetPeerBandwidth']/method[@name='getLimitType' and count(parameter)=0]"
		[Register ("getLimitType", "()Lcom/github/alnerex/simplertmp/packets/SetPeerBandwidth$LimitType;", "GetGetLimitTypeHandler")]
		public virtual unsafe global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth.LimitType GetLimitType ()
		{
			if (id_getLimitType == IntPtr.Zero)
				id_getLimitType = JNIEnv.GetMethodID (class_ref, "getLimitType", "()Lcom/github/alnerex/simplertmp/packets/SetPeerBandwidth$LimitType;");
			try {

				// GetObject returns a managed LimitType wrapper for the Java constant and takes
				// over the local reference from the call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth.LimitType> (JNIEnv.CallObjectMethod  (Handle, id_getLimitType), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth.LimitType> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLimitType", "()Lcom/github/alnerex/simplertmp/packets/SetPeerBandwidth$LimitType;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the readBody callback, created on first request.
		/// </summary>
		static Delegate cb_readBody_Ljava_io_InputStream_;
#pragma warning disable 0169
		static Delegate GetReadBody_Ljava_io_InputStream_Handler ()
		{
			if (cb_readBody_Ljava_io_InputStream_ == null)
				cb_readBody_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReadBody_Ljava_io_InputStream_);
			return cb_readBody_Ljava_io_InputStream_;
		}

		static void n_ReadBody_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native__in)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// InputStreamInvoker presents the Java InputStream as a .NET Stream, so the managed
			// ReadBody, which may be overridden, can read from it.
			global::System.IO.Stream @in = Android.Runtime.InputStreamInvoker.FromJniHandle (native__in, JniHandleOwnership.DoNotTransfer);
			__this.ReadBody (@in);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readBody, resolved once.
		/// </summary>
		static IntPtr id_readBody_Ljava_io_InputStream_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetPeerBandwidth']/method[@name='readBody' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("readBody", "(Ljava/io/InputStream;)V", "GetReadBody_Ljava_io_InputStream_Handler")]
		public override unsafe void ReadBody (global::System.IO.Stream @in)
		{
			if (id_readBody_Ljava_io_InputStream_ == IntPtr.Zero)
				id_readBody_Ljava_io_InputStream_ = JNIEnv.GetMethodID (class_ref, "readBody", "(Ljava/io/InputStream;)V");
			// The .NET stream is wrapped as a Java InputStream local reference for the call. The
			// finally block deletes that reference even if the Java call throws.
			IntPtr native_in = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@in);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_in);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_readBody_Ljava_io_InputStream_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readBody", "(Ljava/io/InputStream;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_in);
			}
		}

		/// <summary>
		/// Delegate for the setLimitType callback, created on first request.
		/// </summary>
		static Delegate cb_setLimitType_Lcom_github_alnerex_simplertmp_packets_SetPeerBandwidth_LimitType_;
#pragma warning disable 0169
		static Delegate GetSetLimitType_Lcom_github_alnerex_simplertmp_packets_SetPeerBandwidth_LimitType_Handler ()
		{
			if (cb_setLimitType_Lcom_github_alnerex_simplertmp_packets_SetPeerBandwidth_LimitType_ == null)
				cb_setLimitType_Lcom_github_alnerex_simplertmp_packets_SetPeerBandwidth_LimitType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLimitType_Lcom_github_alnerex_simplertmp_packets_SetPeerBandwidth_LimitType_);
			return cb_setLimitType_Lcom_github_alnerex_simplertmp_packets_SetPeerBandwidth_LimitType_;
		}

		static void n_SetLimitType_Lcom_github_alnerex_simplertmp_packets_SetPeerBandwidth_LimitType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_limitType)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java enum argument becomes its managed wrapper without taking ownership, since
			// the reference belongs to the JNI caller.
			global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth.LimitType limitType = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth.LimitType> (native_limitType, JniHandleOwnership.DoNotTransfer);
			__this.SetLimitType (limitType);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setLimitType, resolved once.
		/// </summary>
		static IntPtr id_setLimitType_Lcom_github_alnerex_simplertmp_packets_SetPeerBandwidth_LimitType_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetPeerBandwidth']/method[@name='setLimitType' and count(parameter)=1 and parameter[1][@type='com.github.alnerex.simplertmp.packets.SetPeerBandwidth.LimitType']]"
		[Register ("setLimitType", "(Lcom/github/alnerex/simplertmp/packets/SetPeerBandwidth$LimitType;)V", "GetSetLimitType_Lcom_github_alnerex_simplertmp_packets_SetPeerBandwidth_LimitType_Handler")]
		public virtual unsafe void SetLimitType (global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth.LimitType limitType)
		{
			if (id_setLimitType_Lcom_github_alnerex_simplertmp_packets_SetPeerBandwidth_LimitType_ == IntPtr.Zero)
				id_setLimitType_Lcom_github_alnerex_simplertmp_packets_SetPeerBandwidth_LimitType_ = JNIEnv.GetMethodID (class_ref, "setLimitType", "(Lcom/github/alnerex/simplertmp/packets/SetPeerBandwidth$LimitType;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The slot carries the wrapper's Java handle, matching the single-object
				// signature.
				__args [0] = new JValue (limitType);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setLimitType_Lcom_github_alnerex_simplertmp_packets_SetPeerBandwidth_LimitType_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLimitType", "(Lcom/github/alnerex/simplertmp/packets/SetPeerBandwidth$LimitType;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the size callback, created on first request.
		/// </summary>
		static Delegate cb_size;
#pragma warning disable 0169
		static Delegate GetSizeHandler ()
		{
			if (cb_size == null)
				cb_size = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Size);
			return cb_size;
		}

		static int n_Size (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed Size result straight to Java as an int.
			return __this.Size ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for size, resolved once.
		/// </summary>
		static IntPtr id_size;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetPeerBandwidth']/method[@name='size' and count(parameter)=0]"
		[Register ("size", "()I", "GetSizeHandler")]
		protected override unsafe int Size ()
		{
			if (id_size == IntPtr.Zero)
				id_size = JNIEnv.GetMethodID (class_ref, "size", "()I");
			try {

				// Same virtual or nonvirtual choice as the other instance members.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_size);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "size", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the writeBody callback, created on first request.
		/// </summary>
		static Delegate cb_writeBody_Ljava_io_OutputStream_;
#pragma warning disable 0169
		static Delegate GetWriteBody_Ljava_io_OutputStream_Handler ()
		{
			if (cb_writeBody_Ljava_io_OutputStream_ == null)
				cb_writeBody_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteBody_Ljava_io_OutputStream_);
			return cb_writeBody_Ljava_io_OutputStream_;
		}

		static void n_WriteBody_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native__out)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// OutputStreamInvoker presents the Java OutputStream as a .NET Stream for the managed
			// WriteBody.
			global::System.IO.Stream @out = Android.Runtime.OutputStreamInvoker.FromJniHandle (native__out, JniHandleOwnership.DoNotTransfer);
			__this.WriteBody (@out);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for writeBody, resolved once.
		/// </summary>
		static IntPtr id_writeBody_Ljava_io_OutputStream_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetPeerBandwidth']/method[@name='writeBody' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("writeBody", "(Ljava/io/OutputStream;)V", "GetWriteBody_Ljava_io_OutputStream_Handler")]
		protected override unsafe void WriteBody (global::System.IO.Stream @out)
		{
			if (id_writeBody_Ljava_io_OutputStream_ == IntPtr.Zero)
				id_writeBody_Ljava_io_OutputStream_ = JNIEnv.GetMethodID (class_ref, "writeBody", "(Ljava/io/OutputStream;)V");
			// The .NET stream is wrapped as a Java OutputStream local reference. The finally block
			// frees it whether or not the call succeeds.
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

		// Metadata.xml XPath class reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetPeerBandwidth.LimitType']"
		[Register ("com/github/alnerex/simplertmp/packets/SetPeerBandwidth$LimitType", DoNotGenerateAcw=true)]
		public sealed class LimitType : global::Java.Lang.Enum {
			/// <summary>
			/// Field ID of the DYNAMIC constant, fetched on first read. Inside LimitType, class_ref
			/// resolves to LimitType's own property, so these lookups target the enum class, not
			/// SetPeerBandwidth.
			/// </summary>
			static IntPtr DYNAMIC_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetPeerBandwidth.LimitType']/field[@name='DYNAMIC']"
			[Register ("DYNAMIC")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth.LimitType Dynamic {
				get {
					if (DYNAMIC_jfieldId == IntPtr.Zero)
						DYNAMIC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DYNAMIC", "Lcom/github/alnerex/simplertmp/packets/SetPeerBandwidth$LimitType;");
					// Every read fetches the static field again. GetObject maps the result to a
					// managed wrapper and takes over the local reference.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DYNAMIC_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth.LimitType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of the HARD constant; it follows the same lazy lookup and per-read fetch as
			/// Dynamic.
			/// </summary>
			static IntPtr HARD_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetPeerBandwidth.LimitType']/field[@name='HARD']"
			[Register ("HARD")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth.LimitType Hard {
				get {
					if (HARD_jfieldId == IntPtr.Zero)
						HARD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HARD", "Lcom/github/alnerex/simplertmp/packets/SetPeerBandwidth$LimitType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HARD_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth.LimitType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of the SOFT constant; it follows the same pattern as the other two.
			/// </summary>
			static IntPtr SOFT_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetPeerBandwidth.LimitType']/field[@name='SOFT']"
			[Register ("SOFT")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth.LimitType Soft {
				get {
					if (SOFT_jfieldId == IntPtr.Zero)
						SOFT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SOFT", "Lcom/github/alnerex/simplertmp/packets/SetPeerBandwidth$LimitType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SOFT_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth.LimitType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Hides the outer class's cache, so the enum keeps its own Java class reference.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Resolves the enum's nested Java class name once and returns the cached handle after
			/// that.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/github/alnerex/simplertmp/packets/SetPeerBandwidth$LimitType", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (LimitType); }
			}

			/// <summary>
			/// Internal, so managed code outside the assembly cannot make new constants; it only
			/// wraps Java objects that already exist.
			/// </summary>
			internal LimitType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			/// <summary>
			/// Method ID of getIntValue, resolved on the first read of IntValue.
			/// </summary>
			static IntPtr id_getIntValue;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetPeerBandwidth.LimitType']/method[@name='getIntValue' and count(parameter)=0]"
			public int IntValue {
				[Register ("getIntValue", "()I", "GetGetIntValueHandler")]
				get {
					if (id_getIntValue == IntPtr.Zero)
						id_getIntValue = JNIEnv.GetMethodID (class_ref, "getIntValue", "()I");
					try {
						// Always a virtual call: LimitType is sealed, so there is no subclass path
						// to guard against.
						return JNIEnv.CallIntMethod  (Handle, id_getIntValue);
					} finally {
					}
				}
			}

			/// <summary>
			/// Method ID of the static valueOf(int), resolved on first use.
			/// </summary>
			static IntPtr id_valueOf_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetPeerBandwidth.LimitType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("valueOf", "(I)Lcom/github/alnerex/simplertmp/packets/SetPeerBandwidth$LimitType;", "")]
			public static unsafe global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth.LimitType ValueOf (int intValue)
			{
				if (id_valueOf_I == IntPtr.Zero)
					id_valueOf_I = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(I)Lcom/github/alnerex/simplertmp/packets/SetPeerBandwidth$LimitType;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (intValue);
					// The Java side chooses the constant for the given integer; GetObject wraps
					// what it returns and frees the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth.LimitType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_I, __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Method ID of the static valueOf(String), resolved on first use.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetPeerBandwidth.LimitType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/github/alnerex/simplertmp/packets/SetPeerBandwidth$LimitType;", "")]
			public static unsafe global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth.LimitType ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/github/alnerex/simplertmp/packets/SetPeerBandwidth$LimitType;");

				// NewString creates a Java string local reference for the call. The finally block
				// deletes it even when valueOf throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth.LimitType __ret = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth.LimitType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Method ID of the static values(), resolved on first use.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetPeerBandwidth.LimitType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/github/alnerex/simplertmp/packets/SetPeerBandwidth$LimitType;", "")]
			public static unsafe global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth.LimitType[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/github/alnerex/simplertmp/packets/SetPeerBandwidth$LimitType;");
				try {
					// GetArray turns the returned Java array into a managed array of LimitType
					// wrappers and releases the local reference.
					return (global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth.LimitType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Github.Alnerex.Simplertmp.Packets.SetPeerBandwidth.LimitType));
				} finally {
				}
			}

		}

	}
}
