/*
 * Exposes the Java class com/github/alnerex/simplertmp/packets/UserControl and its nested enum
 * UserControl$Type to C# over JNI. Managed calls follow one path: a JNI class, method or field ID
 * is looked up on first use and cached in a static field, arguments are packed into a stackalloc'd
 * JValue array, and the call goes to the Java object held in Handle. In the other direction, each
 * n_ method is the entry Java uses to reach a managed override, and each Get...Handler builds that
 * entry's delegate on demand. A constructor must have set Handle before any instance member is
 * used.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

using IOException = Java.IO.IOException;

namespace Com.Github.Alnerex.Simplertmp.Packets
{
	//Metadata.xml XPath class reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='UserControl']"
	[global::Android.Runtime.Register ("com/github/alnerex/simplertmp/packets/UserControl", DoNotGenerateAcw=true)]
	public class UserControl : RtmpPacket {
		/// <summary>
		/// Java class reference shared by every member of UserControl. It starts at zero, FindClass
		/// fills it through the ref argument the first time class_ref is read, and later reads
		/// return the same handle. The new modifier gives this class its own cache, separate from
		/// the base class's field of the same name.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/alnerex/simplertmp/packets/UserControl", ref java_class_handle);
			}
		}

		/// <summary>
		/// The class named in every nonvirtual call below. When the managed object is a subclass,
		/// calling through this class runs UserControl's Java body instead of dispatching back to
		/// the C# override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with base.GetType() in each instance member. Equal means the object is exactly
		/// UserControl and a plain virtual Java call is made; different means a managed subclass,
		/// which takes the nonvirtual path on ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (UserControl); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. transfer tells whether
		/// this peer takes over the given JNI reference. No JNI call is made here.
		/// </summary>
		protected UserControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor ID for &lt;init&gt;(ChunkStreamInfo). It stays zero until the first exact
		/// UserControl is built through this overload and is reused after that.
		/// </summary>
		static IntPtr id_ctor_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='UserControl']/constructor[@name='UserControl' and count(parameter)=1 and parameter[1][@type='com.github.alnerex.simplertmp.io.ChunkStreamInfo']]"
		[Register (".ctor", "(Lcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V", "")]
		public unsafe UserControl (Com.Github.Alnerex.Simplertmp.IO.ChunkStreamInfo channelInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so Handle is normally still zero here. If it is
			// already set, a Java object is bound to this peer and creating a second one is
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature of the Java constructor. The subclass path passes it as a string
			// because the constructor must be found on the subclass's Java type, not on class_ref.
			const string __id = "(Lcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V";
			try {
				// One JValue per Java parameter, allocated on the stack, so nothing has to be
				// freed after the call.
				JValue* __args = stackalloc JValue [1];
				// channelInfo is handed to Java as its JNI reference through JValue.
				__args [0] = new JValue (channelInfo);

				// For a managed subclass, the Java object must be of the subclass's own Java type
				// so that Java calls reach the C# overrides. StartCreateInstance is given the
				// runtime type and the signature for that reason.
				if (base.GetType () != typeof (UserControl)) {
					// TransferLocalRef makes this peer take over the local reference that
					// StartCreateInstance returns.
					SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (base.GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					// StartCreateInstance allocated the Java object and SetHandle bound it to this
					// peer before this line. Only now is the Java constructor run with the same
					// arguments, so Java code reached from that constructor can already find the
					// peer.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
					// Return so the exact-type path below does not create a second Java object.
					return;
				}

				// Exact UserControl: the constructor ID is looked up once on class_ref, and later
				// constructions through this overload reuse it.
				if (id_ctor_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_ == IntPtr.Zero)
					id_ctor_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V");
				// Same allocate-then-bind step as the subclass path, using the cached ID on
				// class_ref.
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_, __args),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object that Handle now holds.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Constructor ID for &lt;init&gt;(RtmpHeader). This overload takes the same steps as the
		/// ChunkStreamInfo one; only the argument and the signature differ.
		/// </summary>
		static IntPtr id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='UserControl']/constructor[@name='UserControl' and count(parameter)=1 and parameter[1][@type='com.github.alnerex.simplertmp.packets.RtmpHeader']]"
		[Register (".ctor", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", "")]
		public unsafe UserControl (RtmpHeader header) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the other constructors when a Java object is already bound.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V";
			try {
				JValue* __args = stackalloc JValue [1];
				// header is the only argument, matching the single RtmpHeader parameter in __id.
				__args [0] = new JValue (header);

				// Managed subclass: create the subclass's Java type and return without touching
				// the cached ID.
				if (base.GetType () != typeof (UserControl)) {
					SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (base.GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				// Cached on first use, separately from the other constructors, because each JNI
				// constructor ID belongs to one signature.
				if (id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ == IntPtr.Zero)
					id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V");
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Constructor ID for the Java constructor that takes another UserControl, then a
		/// ChunkStreamInfo.
		/// </summary>
		static IntPtr id_ctor_Lcom_github_alnerex_simplertmp_packets_UserControl_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='UserControl']/constructor[@name='UserControl' and count(parameter)=2 and parameter[1][@type='com.github.alnerex.simplertmp.packets.UserControl'] and parameter[2][@type='com.github.alnerex.simplertmp.io.ChunkStreamInfo']]"
		[Register (".ctor", "(Lcom/github/alnerex/simplertmp/packets/UserControl;Lcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V", "")]
		public unsafe UserControl (UserControl replyToPing, Com.Github.Alnerex.Simplertmp.IO.ChunkStreamInfo channelInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return when a Java object is already bound.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/github/alnerex/simplertmp/packets/UserControl;Lcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V";
			try {
				// Two slots, one for each Java parameter in __id.
				JValue* __args = stackalloc JValue [2];
				// Slot order must match the parameter order in __id: replyToPing goes in index 0.
				__args [0] = new JValue (replyToPing);
				// channelInfo goes in index 1, the ChunkStreamInfo parameter.
				__args [1] = new JValue (channelInfo);

				// Subclass path, as in the other constructors.
				if (base.GetType () != typeof (UserControl)) {
					SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (base.GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				// Looked up once and then reused, like the other constructor IDs.
				if (id_ctor_Lcom_github_alnerex_simplertmp_packets_UserControl_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_ == IntPtr.Zero)
					id_ctor_Lcom_github_alnerex_simplertmp_packets_UserControl_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/github/alnerex/simplertmp/packets/UserControl;Lcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V");
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_UserControl_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_UserControl_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Constructor ID for the Java constructor that takes a UserControl$Type, then a
		/// ChunkStreamInfo.
		/// </summary>
		static IntPtr id_ctor_Lcom_github_alnerex_simplertmp_packets_UserControl_Type_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='UserControl']/constructor[@name='UserControl' and count(parameter)=2 and parameter[1][@type='com.github.alnerex.simplertmp.packets.UserControl.Type'] and parameter[2][@type='com.github.alnerex.simplertmp.io.ChunkStreamInfo']]"
		[Register (".ctor", "(Lcom/github/alnerex/simplertmp/packets/UserControl$Type;Lcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V", "")]
		public unsafe UserControl (Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type type, Com.Github.Alnerex.Simplertmp.IO.ChunkStreamInfo channelInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return when a Java object is already bound.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/github/alnerex/simplertmp/packets/UserControl$Type;Lcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V";
			try {
				JValue* __args = stackalloc JValue [2];
				// type is a peer of a Java enum constant, for example
				// UserControl.Type.PingRequest, and is passed as its JNI reference.
				__args [0] = new JValue (type);
				// channelInfo fills the second slot, matching the second parameter in __id.
				__args [1] = new JValue (channelInfo);

				if (base.GetType () != typeof (UserControl)) {
					SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (base.GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				// Cached once for this signature and reused by later exact-type constructions.
				if (id_ctor_Lcom_github_alnerex_simplertmp_packets_UserControl_Type_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_ == IntPtr.Zero)
					id_ctor_Lcom_github_alnerex_simplertmp_packets_UserControl_Type_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/github/alnerex/simplertmp/packets/UserControl$Type;Lcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V");
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_UserControl_Type_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_UserControl_Type_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate Java invokes for getFirstEventData when a managed subclass overrides
		/// FirstEventData. It is kept in a static field once built so it stays reachable for as
		/// long as Java may call it.
		/// </summary>
		static Delegate cb_getFirstEventData;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on FirstEventData's getter. The runtime asks it for the
		/// delegate when it registers this Java method for a managed subclass.
		/// </summary>
		static Delegate GetGetFirstEventDataHandler ()
		{
			// CreateDelegate wraps n_GetFirstEventData so Java can call it. The cast fixes the
			// native shape: JNIEnv pointer, this reference, int result.
			if (cb_getFirstEventData == null)
				cb_getFirstEventData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFirstEventData);
			return cb_getFirstEventData;
		}

		/// <summary>
		/// Java-to-managed entry point. jnienv and native__this are raw JNI values that are valid
		/// only for the current call.
		/// </summary>
		static int n_GetFirstEventData (IntPtr jnienv, IntPtr native__this)
		{
			// Finds or makes the managed peer of the Java object. DoNotTransfer is used because
			// the reference belongs to the Java caller and must not be released here.
			global::Com.Github.Alnerex.Simplertmp.Packets.UserControl __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The property is virtual, so a subclass override runs here. An int needs no
			// conversion on its way back to Java.
			return __this.FirstEventData;
		}
#pragma warning restore 0169

		static IntPtr id_getFirstEventData;
		/// <summary>
		/// Each read calls Java getFirstEventData()I; no value is kept on the managed side.
		/// </summary>
		public virtual unsafe int FirstEventData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='UserControl']/method[@name='getFirstEventData' and count(parameter)=0]"
			[Register ("getFirstEventData", "()I", "GetGetFirstEventDataHandler")]
			get {
				// Method ID is looked up on the first read and reused afterwards.
				if (id_getFirstEventData == IntPtr.Zero)
					id_getFirstEventData = JNIEnv.GetMethodID (class_ref, "getFirstEventData", "()I");
				// Exact UserControl: a virtual call lets Java pick the implementation. Subclass: a
				// nonvirtual call runs UserControl's Java body, so a C# override that calls base
				// is not routed back into itself through n_GetFirstEventData. That path looks the
				// ID up on ThresholdClass on every call instead of using the cache.
				if (base.GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getFirstEventData);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFirstEventData", "()I"));
			}
		}

		/// <summary>
		/// Delegate for Java calls to array() on a managed subclass; built once by GetArrayHandler.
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
			global::Com.Github.Alnerex.Simplertmp.Packets.UserControl __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray turns the byte[] returned by the managed override into a Java byte array
			// reference for the Java caller.
			return JNIEnv.NewArray (__this.Array ());
		}
#pragma warning restore 0169

		static IntPtr id_array;
		/// <summary>
		/// Overrides the base class's protected Array and maps it to Java array()[B.
		/// </summary>
		[Register ("array", "()[B", "GetArrayHandler")]
		protected override unsafe byte[] Array ()
		{
			if (id_array == IntPtr.Zero)
				id_array = JNIEnv.GetMethodID (class_ref, "array", "()[B");
			// GetArray converts the returned Java byte array into a managed byte[].
			// TransferLocalRef hands over the call's local reference so that it is released during
			// the conversion.
			if (base.GetType () == ThresholdType)
				return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_array), JniHandleOwnership.TransferLocalRef, typeof (byte));
			else
				return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "array", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Delegate for Java calls to getEventData() on a managed subclass.
		/// </summary>
		static Delegate cb_getEventData;
#pragma warning disable 0169
		static Delegate GetGetEventDataHandler ()
		{
			if (cb_getEventData == null)
				cb_getEventData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEventData);
			return cb_getEventData;
		}

		static IntPtr n_GetEventData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.UserControl __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int[] from the managed method is converted with NewArray into a Java int array
			// for the caller.
			return JNIEnv.NewArray (__this.GetEventData ());
		}
#pragma warning restore 0169

		static IntPtr id_getEventData;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='UserControl']/method[@name='getEventData' and count(parameter)=0]"
		[Register ("getEventData", "()[I", "GetGetEventDataHandler")]
		public virtual unsafe int[] GetEventData ()
		{
			// Java getEventData()[I. Its ID is cached on first call.
			if (id_getEventData == IntPtr.Zero)
				id_getEventData = JNIEnv.GetMethodID (class_ref, "getEventData", "()[I");
			// Same dispatch rule as FirstEventData. The Java int[] result is converted to a
			// managed int[] and its local reference is taken over.
			if (base.GetType () == ThresholdType)
				return (int[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getEventData), JniHandleOwnership.TransferLocalRef, typeof (int));
			else
				return (int[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEventData", "()[I")), JniHandleOwnership.TransferLocalRef, typeof (int));
		}

		/// <summary>
		/// Delegate for Java calls to getType() on a managed subclass.
		/// </summary>
		static Delegate cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.UserControl __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a local reference to the Java object behind the managed
			// Type peer, as the return value.
			return JNIEnv.ToLocalJniHandle (__this.GetType ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for Java getType(), which returns a UserControl$Type.
		/// </summary>
		static IntPtr id_getType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='UserControl']/method[@name='getType' and count(parameter)=0]"
		[Register ("getType", "()Lcom/github/alnerex/simplertmp/packets/UserControl$Type;", "GetGetTypeHandler")]
		public virtual unsafe global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type GetType ()
		{
			// Called on a UserControl reference, GetType() reaches this method and returns a Java
			// enum peer, not a System.Type. The code here uses base.GetType() when it needs the
			// runtime type.
			if (id_getType == IntPtr.Zero)
				id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Lcom/github/alnerex/simplertmp/packets/UserControl$Type;");
			// The returned local reference is wrapped in a UserControl.Type peer, and GetObject
			// takes it over through TransferLocalRef.
			if (base.GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type> (JNIEnv.CallObjectMethod  (Handle, id_getType), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getType", "()Lcom/github/alnerex/simplertmp/packets/UserControl$Type;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for Java calls to readBody(InputStream) on a managed subclass.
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
			global::Com.Github.Alnerex.Simplertmp.Packets.UserControl __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// InputStreamInvoker presents the Java InputStream as a System.IO.Stream for the
			// managed override. DoNotTransfer leaves the reference with the Java caller.
			global::System.IO.Stream @in = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native__in, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so a subclass's ReadBody override receives the stream.
			__this.ReadBody (@in);
		}
#pragma warning restore 0169

		static IntPtr id_readBody_Ljava_io_InputStream_;
		/// <summary>
		/// Overrides the base class's public ReadBody and maps it to Java readBody(InputStream)V.
		/// </summary>
		[Register ("readBody", "(Ljava/io/InputStream;)V", "GetReadBody_Ljava_io_InputStream_Handler")]
		public override unsafe void ReadBody (global::System.IO.Stream @in)
		{
			if (id_readBody_Ljava_io_InputStream_ == IntPtr.Zero)
				id_readBody_Ljava_io_InputStream_ = JNIEnv.GetMethodID (class_ref, "readBody", "(Ljava/io/InputStream;)V");
			// InputStreamAdapter yields a local JNI reference to a Java InputStream over the
			// managed stream. That reference must be deleted after the call.
			IntPtr native_in = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@in);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_in);
				// Same virtual or nonvirtual choice as the other members, driven by ThresholdType.
				if (base.GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_readBody_Ljava_io_InputStream_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readBody", "(Ljava/io/InputStream;)V"), __args);
			} finally {
				// The delete runs in finally, so the local reference is released whether or not
				// the Java call throws. Otherwise repeated calls could fill the thread's limited
				// local reference table.
				JNIEnv.DeleteLocalRef (native_in);
			}
		}

		/// <summary>
		/// Delegate for Java calls to setEventData(int) on a managed subclass.
		/// </summary>
		static Delegate cb_setEventData_I;
#pragma warning disable 0169
		static Delegate GetSetEventData_IHandler ()
		{
			if (cb_setEventData_I == null)
				cb_setEventData_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetEventData_I);
			return cb_setEventData_I;
		}

		static void n_SetEventData_I (IntPtr jnienv, IntPtr native__this, int eventData)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.UserControl __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int arrives unchanged and is passed to the one-argument managed overload.
			__this.SetEventData (eventData);
		}
#pragma warning restore 0169

		/// <summary>
		/// ID for the one-int overload setEventData(I)V. Each overload keeps its own ID because JNI
		/// IDs are tied to a signature.
		/// </summary>
		static IntPtr id_setEventData_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='UserControl']/method[@name='setEventData' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setEventData", "(I)V", "GetSetEventData_IHandler")]
		public virtual unsafe void SetEventData (int eventData)
		{
			if (id_setEventData_I == IntPtr.Zero)
				id_setEventData_I = JNIEnv.GetMethodID (class_ref, "setEventData", "(I)V");
			// No local reference is created here, so there is no try/finally: an int needs nothing
			// released.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (eventData);
			// Subclass objects reach UserControl's Java setEventData nonvirtually, as elsewhere.
			if (base.GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setEventData_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEventData", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setEventData(int, int) on a managed subclass.
		/// </summary>
		static Delegate cb_setEventData_II;
#pragma warning disable 0169
		static Delegate GetSetEventData_IIHandler ()
		{
			if (cb_setEventData_II == null)
				cb_setEventData_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetEventData_II);
			return cb_setEventData_II;
		}

		static void n_SetEventData_II (IntPtr jnienv, IntPtr native__this, int streamId, int bufferLength)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.UserControl __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes both ints on in the same order: streamId, then bufferLength.
			__this.SetEventData (streamId, bufferLength);
		}
#pragma warning restore 0169

		/// <summary>
		/// ID for the two-int overload setEventData(II)V, kept apart from the one-int ID.
		/// </summary>
		static IntPtr id_setEventData_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='UserControl']/method[@name='setEventData' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setEventData", "(II)V", "GetSetEventData_IIHandler")]
		public virtual unsafe void SetEventData (int streamId, int bufferLength)
		{
			if (id_setEventData_II == IntPtr.Zero)
				id_setEventData_II = JNIEnv.GetMethodID (class_ref, "setEventData", "(II)V");
			// Two slots in Java parameter order.
			JValue* __args = stackalloc JValue [2];
			// Example: SetEventData(1, 3000) puts 1 in index 0 here and 3000 in index 1 below, so
			// Java receives setEventData(1, 3000).
			__args [0] = new JValue (streamId);
			__args [1] = new JValue (bufferLength);
			// Same dispatch rule as the one-int overload.
			if (base.GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setEventData_II, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEventData", "(II)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setType(UserControl$Type) on a managed subclass.
		/// </summary>
		static Delegate cb_setType_Lcom_github_alnerex_simplertmp_packets_UserControl_Type_;
#pragma warning disable 0169
		static Delegate GetSetType_Lcom_github_alnerex_simplertmp_packets_UserControl_Type_Handler ()
		{
			if (cb_setType_Lcom_github_alnerex_simplertmp_packets_UserControl_Type_ == null)
				cb_setType_Lcom_github_alnerex_simplertmp_packets_UserControl_Type_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetType_Lcom_github_alnerex_simplertmp_packets_UserControl_Type_);
			return cb_setType_Lcom_github_alnerex_simplertmp_packets_UserControl_Type_;
		}

		static void n_SetType_Lcom_github_alnerex_simplertmp_packets_UserControl_Type_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.UserControl __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java enum reference is wrapped in a Type peer without taking it over; the
			// reference stays with the Java caller.
			global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type type = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type> (native_type, JniHandleOwnership.DoNotTransfer);
			__this.SetType (type);
		}
#pragma warning restore 0169

		/// <summary>
		/// ID for Java setType, taking a UserControl$Type.
		/// </summary>
		static IntPtr id_setType_Lcom_github_alnerex_simplertmp_packets_UserControl_Type_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='UserControl']/method[@name='setType' and count(parameter)=1 and parameter[1][@type='com.github.alnerex.simplertmp.packets.UserControl.Type']]"
		[Register ("setType", "(Lcom/github/alnerex/simplertmp/packets/UserControl$Type;)V", "GetSetType_Lcom_github_alnerex_simplertmp_packets_UserControl_Type_Handler")]
		public virtual unsafe void SetType (global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type type)
		{
			if (id_setType_Lcom_github_alnerex_simplertmp_packets_UserControl_Type_ == IntPtr.Zero)
				id_setType_Lcom_github_alnerex_simplertmp_packets_UserControl_Type_ = JNIEnv.GetMethodID (class_ref, "setType", "(Lcom/github/alnerex/simplertmp/packets/UserControl$Type;)V");
			JValue* __args = stackalloc JValue [1];
			// type is passed as the JNI reference of its Java enum constant.
			__args [0] = new JValue (type);
			if (base.GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setType_Lcom_github_alnerex_simplertmp_packets_UserControl_Type_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setType", "(Lcom/github/alnerex/simplertmp/packets/UserControl$Type;)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to size() on a managed subclass.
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
			global::Com.Github.Alnerex.Simplertmp.Packets.UserControl __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the int from the managed Size, which a subclass may override.
			return __this.Size ();
		}
#pragma warning restore 0169

		static IntPtr id_size;
		/// <summary>
		/// Overrides the base class's protected Size and maps it to Java size()I. The result is
		/// whatever Java reports.
		/// </summary>
		[Register ("size", "()I", "GetSizeHandler")]
		protected override unsafe int Size ()
		{
			if (id_size == IntPtr.Zero)
				id_size = JNIEnv.GetMethodID (class_ref, "size", "()I");
			// Exact type calls virtually; subclass calls UserControl's Java size nonvirtually.
			if (base.GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_size);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "size", "()I"));
		}

		/// <summary>
		/// Delegate for Java calls to writeBody(OutputStream) on a managed subclass.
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
			global::Com.Github.Alnerex.Simplertmp.Packets.UserControl __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// OutputStreamInvoker presents the Java OutputStream as a System.IO.Stream for the
			// managed override. DoNotTransfer leaves the reference with Java.
			global::System.IO.Stream @out = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native__out, JniHandleOwnership.DoNotTransfer);
			__this.WriteBody (@out);
		}
#pragma warning restore 0169

		static IntPtr id_writeBody_Ljava_io_OutputStream_;
		/// <summary>
		/// Overrides the base class's protected WriteBody and maps it to Java
		/// writeBody(OutputStream)V.
		/// </summary>
		[Register ("writeBody", "(Ljava/io/OutputStream;)V", "GetWriteBody_Ljava_io_OutputStream_Handler")]
		protected override unsafe void WriteBody (global::System.IO.Stream @out)
		{
			if (id_writeBody_Ljava_io_OutputStream_ == IntPtr.Zero)
				id_writeBody_Ljava_io_OutputStream_ = JNIEnv.GetMethodID (class_ref, "writeBody", "(Ljava/io/OutputStream;)V");
			// OutputStreamAdapter yields a local JNI reference to a Java OutputStream that writes
			// into the managed stream.
			IntPtr native_out = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (@out);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_out);
				if (base.GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_writeBody_Ljava_io_OutputStream_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeBody", "(Ljava/io/OutputStream;)V"), __args);
			} finally {
				// Released in finally for the same reason as in ReadBody: the local reference goes
				// away even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_out);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='UserControl.Type']"
		[global::Android.Runtime.Register ("com/github/alnerex/simplertmp/packets/UserControl$Type", DoNotGenerateAcw=true)]
		public sealed class Type : global::Java.Lang.Enum {
			/// <summary>
			/// Class reference for the nested Java enum. The new modifier makes it separate from
			/// the outer class's cache of the same name.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/github/alnerex/simplertmp/packets/UserControl$Type", ref java_class_handle);
				}
			}

			/// <summary>
			/// Members of this sealed class never check ThresholdType. The runtime type is always
			/// Type, so plain virtual and static calls are enough.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Type); }
			}

			/// <summary>
			/// Instances come from the Java references that the properties and methods below wrap.
			/// internal stops code outside this assembly from building one.
			/// </summary>
			internal Type (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Field ID of the static Java field BUFFER_EMPTY, looked up on the first read.
			/// </summary>
			static IntPtr BUFFER_EMPTY_jfieldId;

			[Register ("BUFFER_EMPTY")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type BufferEmpty {
				get {
					if (BUFFER_EMPTY_jfieldId == IntPtr.Zero)
						BUFFER_EMPTY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BUFFER_EMPTY", "Lcom/github/alnerex/simplertmp/packets/UserControl$Type;");
					// Reads the static field on every access; nothing is cached on the managed
					// side except the field ID.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BUFFER_EMPTY_jfieldId);
					// Wraps the field's value in a Type peer and takes over the local reference
					// from GetStaticObjectField.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of BUFFER_READY. The getter below follows the same steps as BufferEmpty.
			/// </summary>
			static IntPtr BUFFER_READY_jfieldId;

			[Register ("BUFFER_READY")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type BufferReady {
				get {
					if (BUFFER_READY_jfieldId == IntPtr.Zero)
						BUFFER_READY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BUFFER_READY", "Lcom/github/alnerex/simplertmp/packets/UserControl$Type;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BUFFER_READY_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of PING_REQUEST, used with the same read-and-wrap steps.
			/// </summary>
			static IntPtr PING_REQUEST_jfieldId;

			[Register ("PING_REQUEST")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type PingRequest {
				get {
					if (PING_REQUEST_jfieldId == IntPtr.Zero)
						PING_REQUEST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PING_REQUEST", "Lcom/github/alnerex/simplertmp/packets/UserControl$Type;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PING_REQUEST_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of PONG_REPLY, used with the same read-and-wrap steps.
			/// </summary>
			static IntPtr PONG_REPLY_jfieldId;

			[Register ("PONG_REPLY")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type PongReply {
				get {
					if (PONG_REPLY_jfieldId == IntPtr.Zero)
						PONG_REPLY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PONG_REPLY", "Lcom/github/alnerex/simplertmp/packets/UserControl$Type;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PONG_REPLY_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of SET_BUFFER_LENGTH, used with the same read-and-wrap steps.
			/// </summary>
			static IntPtr SET_BUFFER_LENGTH_jfieldId;

			[Register ("SET_BUFFER_LENGTH")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type SetBufferLength {
				get {
					if (SET_BUFFER_LENGTH_jfieldId == IntPtr.Zero)
						SET_BUFFER_LENGTH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SET_BUFFER_LENGTH", "Lcom/github/alnerex/simplertmp/packets/UserControl$Type;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SET_BUFFER_LENGTH_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of STREAM_BEGIN, used with the same read-and-wrap steps.
			/// </summary>
			static IntPtr STREAM_BEGIN_jfieldId;

			[Register ("STREAM_BEGIN")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type StreamBegin {
				get {
					if (STREAM_BEGIN_jfieldId == IntPtr.Zero)
						STREAM_BEGIN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STREAM_BEGIN", "Lcom/github/alnerex/simplertmp/packets/UserControl$Type;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, STREAM_BEGIN_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of STREAM_DRY, used with the same read-and-wrap steps.
			/// </summary>
			static IntPtr STREAM_DRY_jfieldId;

			[Register ("STREAM_DRY")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type StreamDry {
				get {
					if (STREAM_DRY_jfieldId == IntPtr.Zero)
						STREAM_DRY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STREAM_DRY", "Lcom/github/alnerex/simplertmp/packets/UserControl$Type;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, STREAM_DRY_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of STREAM_EOF, used with the same read-and-wrap steps.
			/// </summary>
			static IntPtr STREAM_EOF_jfieldId;

			[Register ("STREAM_EOF")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type StreamEof {
				get {
					if (STREAM_EOF_jfieldId == IntPtr.Zero)
						STREAM_EOF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STREAM_EOF", "Lcom/github/alnerex/simplertmp/packets/UserControl$Type;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, STREAM_EOF_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of STREAM_IS_RECORDED, the last constant exposed here. The getter follows
			/// the same steps.
			/// </summary>
			static IntPtr STREAM_IS_RECORDED_jfieldId;

			[Register ("STREAM_IS_RECORDED")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type StreamIsRecorded {
				get {
					if (STREAM_IS_RECORDED_jfieldId == IntPtr.Zero)
						STREAM_IS_RECORDED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STREAM_IS_RECORDED", "Lcom/github/alnerex/simplertmp/packets/UserControl$Type;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, STREAM_IS_RECORDED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr id_getIntValue;
			public int IntValue {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='UserControl.Type']/method[@name='getIntValue' and count(parameter)=0]"
				[Register ("getIntValue", "()I", "GetGetIntValueHandler")]
				get {
					if (id_getIntValue == IntPtr.Zero)
						id_getIntValue = JNIEnv.GetMethodID (class_ref, "getIntValue", "()I");
					return JNIEnv.CallIntMethod (Handle, id_getIntValue);
				}
			}

			static IntPtr id_valueOf_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='UserControl.Type']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("valueOf", "(I)Lcom/github/alnerex/simplertmp/packets/UserControl$Type;", "")]
			public static unsafe global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type ValueOf (int intValue)
			{
				// Static method ID, looked up on class_ref and cached on first use.
				if (id_valueOf_I == IntPtr.Zero)
					id_valueOf_I = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(I)Lcom/github/alnerex/simplertmp/packets/UserControl$Type;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (intValue);
				// Static call on class_ref, so no instance or Handle is needed. Java's result is
				// wrapped as a Type peer, and the local reference is taken over.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_I, __args), JniHandleOwnership.TransferLocalRef);
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='UserControl.Type']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/github/alnerex/simplertmp/packets/UserControl$Type;", "")]
			public static unsafe global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/github/alnerex/simplertmp/packets/UserControl$Type;");
				// NewString makes a Java string local reference from name. The finally block below
				// deletes it.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					// The Java call and the wrapping both finish before finally deletes
					// native_name, so the string stays valid for the whole call.
					global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type __ret = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Frees the string reference whether valueOf returned or threw.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='UserControl.Type']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/github/alnerex/simplertmp/packets/UserControl$Type;", "")]
			public static unsafe global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type[] Values ()
			{
				// Static ID for Java values(), cached on first call.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/github/alnerex/simplertmp/packets/UserControl$Type;");
				// values() returns a Java array of the enum constants. GetArray converts it into a
				// Type[] of peers and takes over the array's local reference.
				return (global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Github.Alnerex.Simplertmp.Packets.UserControl.Type));
			}

		}
	}
}
