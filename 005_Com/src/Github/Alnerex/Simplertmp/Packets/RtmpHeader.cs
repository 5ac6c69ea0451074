/*
 * Exposes a Java packet-header class and its two nested Java enums to .NET by forwarding every
 * constructor, property, method and enum constant through JNI to the Java implementation, which
 * holds all header state. Each wrapper resolves its Java class lazily and caches class, method and
 * field IDs in static fields on first use, so later calls skip the lookup. Calls from .NET run the
 * Java method, and the `n_` callbacks route Java calls back into .NET overrides. The instance
 * members choose between virtual and nonvirtual JNI dispatch by comparing the runtime type with
 * `ThresholdType`. Streams cross the boundary through adapters whose local references are released
 * in `finally` blocks.
 */
using Android.Runtime;
using Com.Github.Alnerex.Simplertmp.IO;
using System;
using System.IO;

namespace Com.Github.Alnerex.Simplertmp.Packets {
    /// <summary>
    /// The attribute binds this wrapper to its Java class name, and `DoNotGenerateAcw=true` marks
    /// the Java class as already existing rather than one to produce from this C# type.
    /// </summary>
    [global::Android.Runtime.Register ("com/github/alnerex/simplertmp/packets/RtmpHeader", DoNotGenerateAcw=true)]
    public class RtmpHeader : global::Java.Lang.Object {
		/// <summary>
		/// Holds the cached global class reference that `FindClass` fills on first use and reuses
		/// afterwards; it is shared by every instance and by the static `ReadHeader`.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class by its JNI name, passing the cache field by `ref` so the lookup
		/// happens only while the cache is still empty.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/alnerex/simplertmp/packets/RtmpHeader", ref java_class_handle);
			}
		}


		/// <summary>
		/// Used by the members below as the class for nonvirtual calls, so a .NET subclass still
		/// reaches this class's Java implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with `GetType()` in each instance member: equality means the object is exactly
		/// this wrapper, so a normal virtual JNI call is made.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (RtmpHeader); }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; `transfer` says whether the
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected RtmpHeader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached JNI method ID of the no-argument Java constructor, looked up only on the
		/// exact-type path below.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader']/constructor[@name='RtmpHeader' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public RtmpHeader ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set by the base constructor means a Java object is attached, so no
			// second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A .NET subclass must create an instance of its own Java peer class, not of the
				// bound class, so construction goes through the runtime type and the signature
				// string.
				if (GetType () != typeof (RtmpHeader)) {
					// `StartCreateInstance` allocates the Java object and `SetHandle` attaches it
					// with `TransferLocalRef` before the constructor runs, so the wrapper owns the
					// reference and Java callbacks during construction can find this peer.
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the object that was just allocated; the
					// `return` skips the exact-type path.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The method ID is looked up once and then reused, because JNI method IDs stay
				// valid while the class remains loaded.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Same two-step creation as the subclass path, but against the cached bound class
				// and constructor ID.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached method ID for the three-argument Java constructor; the field name spells out its
		/// JNI parameter types.
		/// </summary>
		static IntPtr id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_ILcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader']/constructor[@name='RtmpHeader' and count(parameter)=3 and parameter[1][@type='com.github.alnerex.simplertmp.packets.RtmpHeader.ChunkType'] and parameter[2][@type='int'] and parameter[3][@type='com.github.alnerex.simplertmp.packets.RtmpHeader.MessageType']]"
		[Register (".ctor", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType;ILcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;)V", "")]
		public unsafe RtmpHeader (global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType chunkType, int chunkStreamId, global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType messageType)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// As in the default constructor, an attached handle means the Java side already built
			// the object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Packs the three arguments in constructor order: the chunk type object, the `int`
				// stream id, then the message type object; both creation paths below reuse this
				// array.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (chunkType);
				__args [1] = new JValue (chunkStreamId);
				__args [2] = new JValue (messageType);
				// For a subclass, the signature string lets the runtime find the matching
				// constructor on the subclass's Java peer class.
				if (GetType () != typeof (RtmpHeader)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType;ILcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;)V", __args),
						JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType;ILcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;)V", __args);
					return;
				}

				// Looks up the three-argument constructor ID only on the first exact-type
				// construction.
				if (id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_ILcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_ == IntPtr.Zero)
					id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_ILcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType;ILcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;)V");
				// Allocates the Java object and attaches it to this wrapper before the
				// three-argument constructor runs on it.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_ILcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_ILcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate that receives Java calls to `getAbsoluteTimestamp` on a .NET
		/// subclass; it is created at most once.
		/// </summary>
		static Delegate cb_getAbsoluteTimestamp;
		#pragma warning disable 0169
		/// <summary>
		/// Named in the `Register` attribute of the getter below, so the runtime calls it when it
		/// binds the Java native method to .NET code.
		/// </summary>
		static Delegate GetGetAbsoluteTimestampHandler ()
		{
			// Creates the wrapped delegate only on the first request, so every later registration
			// reuses the same instance.
			if (cb_getAbsoluteTimestamp == null)
				cb_getAbsoluteTimestamp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAbsoluteTimestamp);
			return cb_getAbsoluteTimestamp;
		}

		/// <summary>
		/// Entry point for Java: the receiving object arrives as a raw JNI handle, and the .NET
		/// `int` result goes back to Java unchanged.
		/// </summary>
		static int n_GetAbsoluteTimestamp (IntPtr jnienv, IntPtr native__this)
		{
			// `DoNotTransfer` leaves the incoming reference with the JNI call frame, so looking up
			// the .NET peer does not take ownership of it.
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, so a .NET override of `AbsoluteTimestamp`
			// supplies the value Java sees.
			return __this.AbsoluteTimestamp;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Holds the delegate for Java calls to `setAbsoluteTimestamp(int)`; it is created lazily
		/// in the handler below.
		/// </summary>
		static Delegate cb_setAbsoluteTimestamp_I;
		#pragma warning disable 0169
		static Delegate GetSetAbsoluteTimestamp_IHandler ()
		{
			if (cb_setAbsoluteTimestamp_I == null)
				cb_setAbsoluteTimestamp_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAbsoluteTimestamp_I);
			return cb_setAbsoluteTimestamp_I;
		}

		/// <summary>
		/// Receives the new value from Java as a plain `int` and stores it through the .NET
		/// property, so a setter override runs.
		/// </summary>
		static void n_SetAbsoluteTimestamp_I (IntPtr jnienv, IntPtr native__this, int absoluteTimestamp)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AbsoluteTimestamp = absoluteTimestamp;
		}
		#pragma warning restore 0169

		/// <summary>
		/// The two method IDs for the getter and setter are cached separately, each on its own
		/// first use.
		/// </summary>
		static IntPtr id_getAbsoluteTimestamp;
		static IntPtr id_setAbsoluteTimestamp_I;
		/// <summary>
		/// Forwards to the Java getter and setter; all storage lives on the Java object.
		/// </summary>
		public virtual unsafe int AbsoluteTimestamp {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader']/method[@name='getAbsoluteTimestamp' and count(parameter)=0]"
			[Register ("getAbsoluteTimestamp", "()I", "GetGetAbsoluteTimestampHandler")]
			get {
				// Lazily resolves `getAbsoluteTimestamp` with JNI signature `()I`, meaning no
				// arguments and an `int` result.
				if (id_getAbsoluteTimestamp == IntPtr.Zero)
					id_getAbsoluteTimestamp = JNIEnv.GetMethodID (class_ref, "getAbsoluteTimestamp", "()I");
				// For the exact type the call is virtual. For a subclass the Java base method is
				// called nonvirtually, because a virtual call would return through the registered
				// callback into the .NET override and loop back here without end.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getAbsoluteTimestamp);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAbsoluteTimestamp", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader']/method[@name='setAbsoluteTimestamp' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setAbsoluteTimestamp", "(I)V", "GetSetAbsoluteTimestamp_IHandler")]
			set {
				// Resolves `setAbsoluteTimestamp` with signature `(I)V`, meaning one `int`
				// argument and no result.
				if (id_setAbsoluteTimestamp_I == IntPtr.Zero)
					id_setAbsoluteTimestamp_I = JNIEnv.GetMethodID (class_ref, "setAbsoluteTimestamp", "(I)V");
				// The single argument is packed once before the branch, so both the virtual and
				// nonvirtual calls pass the same value.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// In the subclass branch the method ID is looked up on `ThresholdClass` at each
				// call instead of using the cached field.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAbsoluteTimestamp_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAbsoluteTimestamp", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Callback delegate for Java calls to `getChunkStreamId`, created once and then reused.
		/// </summary>
		static Delegate cb_getChunkStreamId;
		#pragma warning disable 0169
		static Delegate GetGetChunkStreamIdHandler ()
		{
			if (cb_getChunkStreamId == null)
				cb_getChunkStreamId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetChunkStreamId);
			return cb_getChunkStreamId;
		}

		/// <summary>
		/// Returns the .NET peer's `ChunkStreamId` to Java, so a .NET override decides the value.
		/// </summary>
		static int n_GetChunkStreamId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ChunkStreamId;
		}
		#pragma warning restore 0169

		static Delegate cb_setChunkStreamId_I;
		#pragma warning disable 0169
		static Delegate GetSetChunkStreamId_IHandler ()
		{
			if (cb_setChunkStreamId_I == null)
				cb_setChunkStreamId_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetChunkStreamId_I);
			return cb_setChunkStreamId_I;
		}

		/// <summary>
		/// The Java parameter is named `channelId` here, but it is stored into `ChunkStreamId` on
		/// the .NET peer.
		/// </summary>
		static void n_SetChunkStreamId_I (IntPtr jnienv, IntPtr native__this, int channelId)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ChunkStreamId = channelId;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached IDs for the chunk stream id accessors; both follow the same lazy lookup as the
		/// timestamp pair.
		/// </summary>
		static IntPtr id_getChunkStreamId;
		static IntPtr id_setChunkStreamId_I;
		/// <summary>
		/// Plain `int` pass-through to the Java getter and setter, with no range check on the .NET
		/// side.
		/// </summary>
		public virtual unsafe int ChunkStreamId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader']/method[@name='getChunkStreamId' and count(parameter)=0]"
			[Register ("getChunkStreamId", "()I", "GetGetChunkStreamIdHandler")]
			get {
				if (id_getChunkStreamId == IntPtr.Zero)
					id_getChunkStreamId = JNIEnv.GetMethodID (class_ref, "getChunkStreamId", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getChunkStreamId);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChunkStreamId", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader']/method[@name='setChunkStreamId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setChunkStreamId", "(I)V", "GetSetChunkStreamId_IHandler")]
			set {
				if (id_setChunkStreamId_I == IntPtr.Zero)
					id_setChunkStreamId_I = JNIEnv.GetMethodID (class_ref, "setChunkStreamId", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setChunkStreamId_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setChunkStreamId", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Delegate that routes Java calls to `getMessageStreamId` into the .NET peer.
		/// </summary>
		static Delegate cb_getMessageStreamId;
		#pragma warning disable 0169
		static Delegate GetGetMessageStreamIdHandler ()
		{
			if (cb_getMessageStreamId == null)
				cb_getMessageStreamId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMessageStreamId);
			return cb_getMessageStreamId;
		}

		/// <summary>
		/// Looks up the .NET peer without taking ownership of the handle and returns its message
		/// stream id to Java.
		/// </summary>
		static int n_GetMessageStreamId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MessageStreamId;
		}
		#pragma warning restore 0169

		static Delegate cb_setMessageStreamId_I;
		#pragma warning disable 0169
		static Delegate GetSetMessageStreamId_IHandler ()
		{
			if (cb_setMessageStreamId_I == null)
				cb_setMessageStreamId_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMessageStreamId_I);
			return cb_setMessageStreamId_I;
		}

		/// <summary>
		/// Stores the value Java passes into the .NET peer's `MessageStreamId` property.
		/// </summary>
		static void n_SetMessageStreamId_I (IntPtr jnienv, IntPtr native__this, int messageStreamId)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MessageStreamId = messageStreamId;
		}
		#pragma warning restore 0169

		static IntPtr id_getMessageStreamId;
		static IntPtr id_setMessageStreamId_I;
		/// <summary>
		/// Getter and setter call `getMessageStreamId` and `setMessageStreamId` on the Java object,
		/// using the same threshold dispatch as the other properties.
		/// </summary>
		public virtual unsafe int MessageStreamId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader']/method[@name='getMessageStreamId' and count(parameter)=0]"
			[Register ("getMessageStreamId", "()I", "GetGetMessageStreamIdHandler")]
			get {
				if (id_getMessageStreamId == IntPtr.Zero)
					id_getMessageStreamId = JNIEnv.GetMethodID (class_ref, "getMessageStreamId", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getMessageStreamId);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageStreamId", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader']/method[@name='setMessageStreamId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setMessageStreamId", "(I)V", "GetSetMessageStreamId_IHandler")]
			set {
				if (id_setMessageStreamId_I == IntPtr.Zero)
					id_setMessageStreamId_I = JNIEnv.GetMethodID (class_ref, "setMessageStreamId", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setMessageStreamId_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMessageStreamId", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Delegate for Java calls to `getPacketLength`, built at most once by its handler.
		/// </summary>
		static Delegate cb_getPacketLength;
		#pragma warning disable 0169
		static Delegate GetGetPacketLengthHandler ()
		{
			if (cb_getPacketLength == null)
				cb_getPacketLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPacketLength);
			return cb_getPacketLength;
		}

		static int n_GetPacketLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PacketLength;
		}
		#pragma warning restore 0169

		static Delegate cb_setPacketLength_I;
		#pragma warning disable 0169
		static Delegate GetSetPacketLength_IHandler ()
		{
			if (cb_setPacketLength_I == null)
				cb_setPacketLength_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPacketLength_I);
			return cb_setPacketLength_I;
		}

		/// <summary>
		/// Writes the packet length Java supplies into the .NET peer, where a setter override can
		/// intercept it.
		/// </summary>
		static void n_SetPacketLength_I (IntPtr jnienv, IntPtr native__this, int packetLength)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PacketLength = packetLength;
		}
		#pragma warning restore 0169

		static IntPtr id_getPacketLength;
		static IntPtr id_setPacketLength_I;
		/// <summary>
		/// Forwards the packet length as an `int` to and from the Java object; any limits are the
		/// Java side's to enforce.
		/// </summary>
		public virtual unsafe int PacketLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader']/method[@name='getPacketLength' and count(parameter)=0]"
			[Register ("getPacketLength", "()I", "GetGetPacketLengthHandler")]
			get {
				if (id_getPacketLength == IntPtr.Zero)
					id_getPacketLength = JNIEnv.GetMethodID (class_ref, "getPacketLength", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getPacketLength);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPacketLength", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader']/method[@name='setPacketLength' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setPacketLength", "(I)V", "GetSetPacketLength_IHandler")]
			set {
				if (id_setPacketLength_I == IntPtr.Zero)
					id_setPacketLength_I = JNIEnv.GetMethodID (class_ref, "setPacketLength", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setPacketLength_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPacketLength", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Delegate for Java calls to `getTimestampDelta`, created lazily.
		/// </summary>
		static Delegate cb_getTimestampDelta;
		#pragma warning disable 0169
		static Delegate GetGetTimestampDeltaHandler ()
		{
			if (cb_getTimestampDelta == null)
				cb_getTimestampDelta = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTimestampDelta);
			return cb_getTimestampDelta;
		}

		static int n_GetTimestampDelta (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TimestampDelta;
		}
		#pragma warning restore 0169

		static Delegate cb_setTimestampDelta_I;
		#pragma warning disable 0169
		static Delegate GetSetTimestampDelta_IHandler ()
		{
			if (cb_setTimestampDelta_I == null)
				cb_setTimestampDelta_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTimestampDelta_I);
			return cb_setTimestampDelta_I;
		}

		/// <summary>
		/// Passes Java's timestamp delta into the .NET peer's property setter.
		/// </summary>
		static void n_SetTimestampDelta_I (IntPtr jnienv, IntPtr native__this, int timestampDelta)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TimestampDelta = timestampDelta;
		}
		#pragma warning restore 0169

		static IntPtr id_getTimestampDelta;
		static IntPtr id_setTimestampDelta_I;
		/// <summary>
		/// The delta and the absolute timestamp are separate Java properties: setting one here
		/// sends no call for the other.
		/// </summary>
		public virtual unsafe int TimestampDelta {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader']/method[@name='getTimestampDelta' and count(parameter)=0]"
			[Register ("getTimestampDelta", "()I", "GetGetTimestampDeltaHandler")]
			get {
				if (id_getTimestampDelta == IntPtr.Zero)
					id_getTimestampDelta = JNIEnv.GetMethodID (class_ref, "getTimestampDelta", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getTimestampDelta);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTimestampDelta", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader']/method[@name='setTimestampDelta' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTimestampDelta", "(I)V", "GetSetTimestampDelta_IHandler")]
			set {
				if (id_setTimestampDelta_I == IntPtr.Zero)
					id_setTimestampDelta_I = JNIEnv.GetMethodID (class_ref, "setTimestampDelta", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setTimestampDelta_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTimestampDelta", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Callback for `getChunkType`; unlike the `int` callbacks its delegate returns an `IntPtr`
		/// because the result is a Java object.
		/// </summary>
		static Delegate cb_getChunkType;
		#pragma warning disable 0169
		static Delegate GetGetChunkTypeHandler ()
		{
			if (cb_getChunkType == null)
				cb_getChunkType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChunkType);
			return cb_getChunkType;
		}

		/// <summary>
		/// Returns an object reference to Java, so the .NET enum wrapper has to be turned back into
		/// a JNI handle.
		/// </summary>
		static IntPtr n_GetChunkType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// `ToLocalJniHandle` creates a new local reference for the returned object, which Java
			// receives and the JNI frame later releases.
			return JNIEnv.ToLocalJniHandle (__this.GetChunkType ());
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached ID of `getChunkType`, whose signature names the nested Java enum type.
		/// </summary>
		static IntPtr id_getChunkType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader']/method[@name='getChunkType' and count(parameter)=0]"
		[Register ("getChunkType", "()Lcom/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType;", "GetGetChunkTypeHandler")]
		public virtual global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType GetChunkType ()
		{
			// Resolved once; the `$` in the signature is how JNI names a nested class.
			if (id_getChunkType == IntPtr.Zero)
				id_getChunkType = JNIEnv.GetMethodID (class_ref, "getChunkType", "()Lcom/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType;");
			// `TransferLocalRef` gives the wrapper ownership of the local reference Java returns,
			// so it is released once the .NET enum object holds it.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType> (JNIEnv.CallObjectMethod  (Handle, id_getChunkType), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChunkType", "()Lcom/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate that routes Java calls to `getMessageType` into a .NET override.
		/// </summary>
		static Delegate cb_getMessageType;
		#pragma warning disable 0169
		static Delegate GetGetMessageTypeHandler ()
		{
			if (cb_getMessageType == null)
				cb_getMessageType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessageType);
			return cb_getMessageType;
		}

		/// <summary>
		/// Converts the .NET peer's message type back into a JNI handle for the Java caller.
		/// </summary>
		static IntPtr n_GetMessageType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A new local reference is handed to Java here, so the .NET wrapper keeps its own
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.GetMessageType ());
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for `getMessageType`, filled on the first call.
		/// </summary>
		static IntPtr id_getMessageType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader']/method[@name='getMessageType' and count(parameter)=0]"
		[Register ("getMessageType", "()Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;", "GetGetMessageTypeHandler")]
		public virtual global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType GetMessageType ()
		{
			if (id_getMessageType == IntPtr.Zero)
				id_getMessageType = JNIEnv.GetMethodID (class_ref, "getMessageType", "()Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;");
			// Same dispatch rule as the other members: virtual for the exact type, nonvirtual on
			// `ThresholdClass` for subclasses.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType> (JNIEnv.CallObjectMethod  (Handle, id_getMessageType), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageType", "()Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached static method ID for `readHeader`; a static method needs no peer handle and no
		/// threshold check.
		/// </summary>
		static IntPtr id_readHeader_Ljava_io_InputStream_Lcom_github_alnerex_simplertmp_io_RtmpSessionInfo_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader']/method[@name='readHeader' and count(parameter)=2 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='com.github.alnerex.simplertmp.io.RtmpSessionInfo']]"
		[Register ("readHeader", "(Ljava/io/InputStream;Lcom/github/alnerex/simplertmp/io/RtmpSessionInfo;)Lcom/github/alnerex/simplertmp/packets/RtmpHeader;", "")]
		public static unsafe global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader ReadHeader (global::System.IO.Stream @in, global::Com.Github.Alnerex.Simplertmp.IO.RtmpSessionInfo rtmpSessionInfo)
		{
			// Uses `GetStaticMethodID` because `readHeader` belongs to the class, not to an
			// instance.
			if (id_readHeader_Ljava_io_InputStream_Lcom_github_alnerex_simplertmp_io_RtmpSessionInfo_ == IntPtr.Zero)
				id_readHeader_Ljava_io_InputStream_Lcom_github_alnerex_simplertmp_io_RtmpSessionInfo_ = JNIEnv.GetStaticMethodID (class_ref, "readHeader", "(Ljava/io/InputStream;Lcom/github/alnerex/simplertmp/io/RtmpSessionInfo;)Lcom/github/alnerex/simplertmp/packets/RtmpHeader;");
			// Wraps the .NET stream as a Java `InputStream` and returns a local reference that
			// must be deleted after the call.
			IntPtr native_in = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@in);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_in);
				// The session info wrapper is passed as its Java handle; Java reads from the
				// stream with that session data.
				__args [1] = new JValue (rtmpSessionInfo);
				// The Java static method builds and returns a new header, and `TransferLocalRef`
				// hands its local reference to the returned wrapper.
				global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader __ret = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (JNIEnv.CallStaticObjectMethod (class_ref, id_readHeader_Ljava_io_InputStream_Lcom_github_alnerex_simplertmp_io_RtmpSessionInfo_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Deletes the stream adapter's local reference even when the Java call throws, so
				// repeated reads do not use up the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_in);
			}
		}

		/// <summary>
		/// Delegate for Java calls to `setChunkType`, taking a Java enum object as its argument.
		/// </summary>
		static Delegate cb_setChunkType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_;
		#pragma warning disable 0169
		static Delegate GetSetChunkType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_Handler ()
		{
			if (cb_setChunkType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_ == null)
				cb_setChunkType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetChunkType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_);
			return cb_setChunkType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_;
		}

		/// <summary>
		/// Both the receiver and the enum argument arrive as raw handles that belong to the JNI
		/// frame.
		/// </summary>
		static void n_SetChunkType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chunkType)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming enum handle with `DoNotTransfer`, because Java still owns that
			// reference.
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType chunkType = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType> (native_chunkType, JniHandleOwnership.DoNotTransfer);
			__this.SetChunkType (chunkType);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for `setChunkType`; its signature takes the nested chunk type enum and
		/// returns nothing.
		/// </summary>
		static IntPtr id_setChunkType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader']/method[@name='setChunkType' and count(parameter)=1 and parameter[1][@type='com.github.alnerex.simplertmp.packets.RtmpHeader.ChunkType']]"
		[Register ("setChunkType", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType;)V", "GetSetChunkType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_Handler")]
		public virtual unsafe void SetChunkType (global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType chunkType)
		{
			if (id_setChunkType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_ == IntPtr.Zero)
				id_setChunkType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_ = JNIEnv.GetMethodID (class_ref, "setChunkType", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType;)V");
			// The enum wrapper is packed as its Java handle, so the Java setter receives the same
			// enum constant object.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (chunkType);
			// Keeps the subclass rule: a nonvirtual call stops Java from calling back into a .NET
			// `SetChunkType` override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setChunkType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setChunkType", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType;)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to `setMessageType`, created once by its handler.
		/// </summary>
		static Delegate cb_setMessageType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_;
		#pragma warning disable 0169
		static Delegate GetSetMessageType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_Handler ()
		{
			if (cb_setMessageType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_ == null)
				cb_setMessageType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMessageType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_);
			return cb_setMessageType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_;
		}

		/// <summary>
		/// Mirrors the chunk type callback: both handles are wrapped without taking ownership
		/// before the .NET setter runs.
		/// </summary>
		static void n_SetMessageType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messageType)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType messageType = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType> (native_messageType, JniHandleOwnership.DoNotTransfer);
			__this.SetMessageType (messageType);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for `setMessageType`, resolved on first use.
		/// </summary>
		static IntPtr id_setMessageType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader']/method[@name='setMessageType' and count(parameter)=1 and parameter[1][@type='com.github.alnerex.simplertmp.packets.RtmpHeader.MessageType']]"
		[Register ("setMessageType", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;)V", "GetSetMessageType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_Handler")]
		public virtual unsafe void SetMessageType (global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType messageType)
		{
			if (id_setMessageType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_ == IntPtr.Zero)
				id_setMessageType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_ = JNIEnv.GetMethodID (class_ref, "setMessageType", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (messageType);
			// Virtual dispatch for the exact type, nonvirtual on the bound class for subclasses,
			// as in the other setters.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setMessageType_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_MessageType_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMessageType", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to `writeTo`; it takes four handles after the JNI environment:
		/// receiver, stream, chunk type and chunk stream info.
		/// </summary>
		static Delegate cb_writeTo_Ljava_io_OutputStream_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_;
		#pragma warning disable 0169
		/// <summary>
		/// Creates the five-`IntPtr` action once; the runtime finds it through the name given in
		/// `WriteTo`'s `Register` attribute.
		/// </summary>
		static Delegate GetWriteTo_Ljava_io_OutputStream_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_Handler ()
		{
			if (cb_writeTo_Ljava_io_OutputStream_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_ == null)
				cb_writeTo_Ljava_io_OutputStream_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_WriteTo_Ljava_io_OutputStream_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_);
			return cb_writeTo_Ljava_io_OutputStream_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_;
		}

		/// <summary>
		/// Turns each Java argument into its .NET counterpart before calling the override, so .NET
		/// code sees a `Stream`, not a JNI handle.
		/// </summary>
		static void n_WriteTo_Ljava_io_OutputStream_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native__out, IntPtr native_chunkType, IntPtr native_chunkStreamInfo)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// `OutputStreamInvoker` presents the Java `OutputStream` as a .NET `Stream`, and
			// `DoNotTransfer` leaves the reference with Java.
			global::System.IO.Stream @out = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native__out, JniHandleOwnership.DoNotTransfer);
			// The chunk type passed here can differ from the header's own stored chunk type; Java
			// decides which one to write with.
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType chunkType = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType> (native_chunkType, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Alnerex.Simplertmp.IO.ChunkStreamInfo chunkStreamInfo = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.IO.ChunkStreamInfo> (native_chunkStreamInfo, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual `WriteTo`, so a .NET override performs the write that Java
			// requested.
			__this.WriteTo (@out, chunkType, chunkStreamInfo);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for `writeTo(OutputStream, ChunkType, ChunkStreamInfo)`.
		/// </summary>
		static IntPtr id_writeTo_Ljava_io_OutputStream_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader']/method[@name='writeTo' and count(parameter)=3 and parameter[1][@type='java.io.OutputStream'] and parameter[2][@type='com.github.alnerex.simplertmp.packets.RtmpHeader.ChunkType'] and parameter[3][@type='com.github.alnerex.simplertmp.io.ChunkStreamInfo']]"
		[Register ("writeTo", "(Ljava/io/OutputStream;Lcom/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType;Lcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V", "GetWriteTo_Ljava_io_OutputStream_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_Handler")]
		public virtual unsafe void WriteTo (global::System.IO.Stream @out, global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType chunkType, global::Com.Github.Alnerex.Simplertmp.IO.ChunkStreamInfo chunkStreamInfo)
		{
			if (id_writeTo_Ljava_io_OutputStream_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_ == IntPtr.Zero)
				id_writeTo_Ljava_io_OutputStream_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_ = JNIEnv.GetMethodID (class_ref, "writeTo", "(Ljava/io/OutputStream;Lcom/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType;Lcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V");
			// Adapts the .NET stream into a Java `OutputStream` local reference, which the
			// `finally` below deletes.
			IntPtr native__out = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (@out);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native__out);
				__args [1] = new JValue (chunkType);
				__args [2] = new JValue (chunkStreamInfo);
				// The Java method writes the header into the adapted stream; in the subclass
				// branch it is called nonvirtually so a .NET override is not entered again.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_writeTo_Ljava_io_OutputStream_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ChunkType_Lcom_github_alnerex_simplertmp_io_ChunkStreamInfo_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeTo", "(Ljava/io/OutputStream;Lcom/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType;Lcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V"), __args);
			} finally {
				// Always releases the stream adapter reference, even when the Java write throws.
				JNIEnv.DeleteLocalRef (native__out);
			}
		}
		/// <summary>
		/// Wraps the nested Java enum `RtmpHeader$ChunkType`; it is sealed, so its members need no
		/// virtual-dispatch check.
		/// </summary>
		[global::Android.Runtime.Register ("com/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType", DoNotGenerateAcw=true)]
		public sealed class  ChunkType : global::Java.Lang.Enum {
			/// <summary>
			/// Each constant has its own cached static field ID, resolved on first access.
			/// </summary>
			static IntPtr TYPE_0_FULL_jfieldId;
			[Register ("TYPE_0_FULL")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType Type0Full {
				get {
					// Uses `GetStaticFieldID` against the enum's own `class_ref`, not the outer
					// class's.
					if (TYPE_0_FULL_jfieldId == IntPtr.Zero)
						TYPE_0_FULL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE_0_FULL", "Lcom/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType;");
					// Reads the static field on every access instead of caching the object, so
					// each call returns a newly obtained reference.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TYPE_0_FULL_jfieldId);
					// The wrapper takes ownership of the local reference from
					// `GetStaticObjectField`, so repeated access does not pile up local
					// references.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for `TYPE_1_RELATIVE_LARGE`, which follows the same lazy lookup as
			/// the first constant.
			/// </summary>
			static IntPtr TYPE_1_RELATIVE_LARGE_jfieldId;
			[Register ("TYPE_1_RELATIVE_LARGE")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType Type1RelativeLarge {
				get {
					if (TYPE_1_RELATIVE_LARGE_jfieldId == IntPtr.Zero)
						TYPE_1_RELATIVE_LARGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE_1_RELATIVE_LARGE", "Lcom/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TYPE_1_RELATIVE_LARGE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for `TYPE_2_RELATIVE_TIMESTAMP_ONLY`.
			/// </summary>
			static IntPtr TYPE_2_RELATIVE_TIMESTAMP_ONLY_jfieldId;
			[Register ("TYPE_2_RELATIVE_TIMESTAMP_ONLY")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType Type2RelativeTimestampOnly {
				get {
					if (TYPE_2_RELATIVE_TIMESTAMP_ONLY_jfieldId == IntPtr.Zero)
						TYPE_2_RELATIVE_TIMESTAMP_ONLY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE_2_RELATIVE_TIMESTAMP_ONLY", "Lcom/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TYPE_2_RELATIVE_TIMESTAMP_ONLY_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for `TYPE_3_RELATIVE_SINGLE_BYTE`, the last of the four chunk type
			/// constants this wrapper exposes.
			/// </summary>
			static IntPtr TYPE_3_RELATIVE_SINGLE_BYTE_jfieldId;
			[Register ("TYPE_3_RELATIVE_SINGLE_BYTE")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType Type3RelativeSingleByte {
				get {
					if (TYPE_3_RELATIVE_SINGLE_BYTE_jfieldId == IntPtr.Zero)
						TYPE_3_RELATIVE_SINGLE_BYTE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE_3_RELATIVE_SINGLE_BYTE", "Lcom/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TYPE_3_RELATIVE_SINGLE_BYTE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// A class handle cache separate from the outer class's, because the nested enum is a
			/// distinct Java class.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType", ref java_class_handle);
				}
			}

			/// <summary>
			/// Returns the enum's own class; unlike the outer class, no member here branches on
			/// this value.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Reports the nested wrapper type for the runtime's type checks.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ChunkType); }
			}

			/// <summary>
			/// Internal, so .NET code gets constants only from the static properties, `ValueOf` or
			/// `Values`, never by creating new ones.
			/// </summary>
			internal ChunkType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached ID for the Java `getValue()` method, which returns a Java `byte`.
			/// </summary>
			static IntPtr id_getValue;
			public sbyte Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader.ChunkType']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()B", "GetGetValueHandler")]
				get {
					if (id_getValue == IntPtr.Zero)
						id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()B");
					// Java `byte` is signed, so the result is an `sbyte` from -128 to 127; for
					// example a Java byte of -1 corresponds to the unsigned value 255.
					return JNIEnv.CallByteMethod (Handle, id_getValue);
				}
			}

			/// <summary>
			/// Cached ID for the overload of `valueOf` that takes a `byte`.
			/// </summary>
			static IntPtr id_valueOf_B;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader.ChunkType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='byte']]"
			[Register ("valueOf", "(B)Lcom/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType;", "")]
			public static unsafe global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType ValueOf (sbyte chunkHeaderType)
			{
				// Resolved as a static method; the signature `(B)` selects the byte overload over
				// the string one.
				if (id_valueOf_B == IntPtr.Zero)
					id_valueOf_B = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(B)Lcom/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType;");
				JValue* __args = stackalloc JValue [1];
				// The `sbyte` is passed unchanged as a Java `byte`; which constant it maps to, or
				// what happens if none matches, is decided in Java.
				__args [0] = new JValue (chunkHeaderType);
				// Takes ownership of the returned enum reference and returns its .NET wrapper.
				global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType __ret = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType> (JNIEnv.CallStaticObjectMethod (class_ref, id_valueOf_B, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}

			/// <summary>
			/// Cached ID for the standard Java enum `valueOf(String)`, which looks a constant up by
			/// its declared name.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader.ChunkType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType;", "")]
			public static unsafe global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType;");
				// Creates a Java string from the .NET name; it is a local reference that must be
				// deleted after the call.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType __ret = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType> (JNIEnv.CallStaticObjectMethod (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Deletes the temporary Java string even if Java throws for an unknown name.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Cached ID of the enum's static `values()` method.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader.ChunkType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType;", "")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/github/alnerex/simplertmp/packets/RtmpHeader$ChunkType;");
				// Java returns an array of constants, which `GetArray` turns into a .NET array of
				// wrappers while taking ownership of the array reference.
				return (global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.ChunkType));
			}

		}
		/// <summary>
		/// Wraps the nested Java enum `RtmpHeader$MessageType`; it exposes fifteen constants
		/// through static properties that all work alike.
		/// </summary>
		[global::Android.Runtime.Register ("com/github/alnerex/simplertmp/packets/RtmpHeader$MessageType", DoNotGenerateAcw=true)]
		public sealed class  MessageType : global::Java.Lang.Enum {
			/// <summary>
			/// Each message type constant has its own static field ID cache, filled on first
			/// access.
			/// </summary>
			static IntPtr ABORT_jfieldId;
			[Register ("ABORT")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType Abort {
				get {
					if (ABORT_jfieldId == IntPtr.Zero)
						ABORT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ABORT", "Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;");
					// Fetches the constant's current object reference from the Java static field
					// at each read.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ABORT_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for the `ACKNOWLEDGEMENT` constant.
			/// </summary>
			static IntPtr ACKNOWLEDGEMENT_jfieldId;
			[Register ("ACKNOWLEDGEMENT")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType Acknowledgement {
				get {
					if (ACKNOWLEDGEMENT_jfieldId == IntPtr.Zero)
						ACKNOWLEDGEMENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ACKNOWLEDGEMENT", "Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ACKNOWLEDGEMENT_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for the `AGGREGATE_MESSAGE` constant.
			/// </summary>
			static IntPtr AGGREGATE_MESSAGE_jfieldId;
			[Register ("AGGREGATE_MESSAGE")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType AggregateMessage {
				get {
					if (AGGREGATE_MESSAGE_jfieldId == IntPtr.Zero)
						AGGREGATE_MESSAGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AGGREGATE_MESSAGE", "Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AGGREGATE_MESSAGE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for the `AUDIO` constant.
			/// </summary>
			static IntPtr AUDIO_jfieldId;
			[Register ("AUDIO")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType Audio {
				get {
					if (AUDIO_jfieldId == IntPtr.Zero)
						AUDIO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AUDIO", "Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AUDIO_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for the `COMMAND_AMF0` constant.
			/// </summary>
			static IntPtr COMMAND_AMF0_jfieldId;
			[Register ("COMMAND_AMF0")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType CommandAmf0 {
				get {
					if (COMMAND_AMF0_jfieldId == IntPtr.Zero)
						COMMAND_AMF0_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COMMAND_AMF0", "Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, COMMAND_AMF0_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for the `COMMAND_AMF3` constant.
			/// </summary>
			static IntPtr COMMAND_AMF3_jfieldId;
			[Register ("COMMAND_AMF3")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType CommandAmf3 {
				get {
					if (COMMAND_AMF3_jfieldId == IntPtr.Zero)
						COMMAND_AMF3_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COMMAND_AMF3", "Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, COMMAND_AMF3_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for the `DATA_AMF0` constant.
			/// </summary>
			static IntPtr DATA_AMF0_jfieldId;
			[Register ("DATA_AMF0")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType DataAmf0 {
				get {
					if (DATA_AMF0_jfieldId == IntPtr.Zero)
						DATA_AMF0_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DATA_AMF0", "Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DATA_AMF0_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for the `DATA_AMF3` constant.
			/// </summary>
			static IntPtr DATA_AMF3_jfieldId;
			[Register ("DATA_AMF3")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType DataAmf3 {
				get {
					if (DATA_AMF3_jfieldId == IntPtr.Zero)
						DATA_AMF3_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DATA_AMF3", "Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DATA_AMF3_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for `SET_CHUNK_SIZE`; the .NET property name `SetChunkSize` names a
			/// constant, not a method.
			/// </summary>
			static IntPtr SET_CHUNK_SIZE_jfieldId;
			[Register ("SET_CHUNK_SIZE")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType SetChunkSize {
				get {
					if (SET_CHUNK_SIZE_jfieldId == IntPtr.Zero)
						SET_CHUNK_SIZE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SET_CHUNK_SIZE", "Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SET_CHUNK_SIZE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for `SET_PEER_BANDWIDTH`, exposed as a read-only property despite its
			/// verb-like name.
			/// </summary>
			static IntPtr SET_PEER_BANDWIDTH_jfieldId;
			[Register ("SET_PEER_BANDWIDTH")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType SetPeerBandwidth {
				get {
					if (SET_PEER_BANDWIDTH_jfieldId == IntPtr.Zero)
						SET_PEER_BANDWIDTH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SET_PEER_BANDWIDTH", "Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SET_PEER_BANDWIDTH_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for the `SHARED_OBJECT_AMF0` constant.
			/// </summary>
			static IntPtr SHARED_OBJECT_AMF0_jfieldId;
			[Register ("SHARED_OBJECT_AMF0")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType SharedObjectAmf0 {
				get {
					if (SHARED_OBJECT_AMF0_jfieldId == IntPtr.Zero)
						SHARED_OBJECT_AMF0_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SHARED_OBJECT_AMF0", "Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SHARED_OBJECT_AMF0_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for the `SHARED_OBJECT_AMF3` constant.
			/// </summary>
			static IntPtr SHARED_OBJECT_AMF3_jfieldId;
			[Register ("SHARED_OBJECT_AMF3")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType SharedObjectAmf3 {
				get {
					if (SHARED_OBJECT_AMF3_jfieldId == IntPtr.Zero)
						SHARED_OBJECT_AMF3_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SHARED_OBJECT_AMF3", "Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SHARED_OBJECT_AMF3_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for the `USER_CONTROL_MESSAGE` constant.
			/// </summary>
			static IntPtr USER_CONTROL_MESSAGE_jfieldId;
			[Register ("USER_CONTROL_MESSAGE")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType UserControlMessage {
				get {
					if (USER_CONTROL_MESSAGE_jfieldId == IntPtr.Zero)
						USER_CONTROL_MESSAGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_CONTROL_MESSAGE", "Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, USER_CONTROL_MESSAGE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for the `VIDEO` constant.
			/// </summary>
			static IntPtr VIDEO_jfieldId;
			[Register ("VIDEO")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType Video {
				get {
					if (VIDEO_jfieldId == IntPtr.Zero)
						VIDEO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VIDEO", "Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VIDEO_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID cache for `WINDOW_ACKNOWLEDGEMENT_SIZE`, the last constant in this wrapper.
			/// </summary>
			static IntPtr WINDOW_ACKNOWLEDGEMENT_SIZE_jfieldId;
			[Register ("WINDOW_ACKNOWLEDGEMENT_SIZE")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType WindowAcknowledgementSize {
				get {
					if (WINDOW_ACKNOWLEDGEMENT_SIZE_jfieldId == IntPtr.Zero)
						WINDOW_ACKNOWLEDGEMENT_SIZE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WINDOW_ACKNOWLEDGEMENT_SIZE", "Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, WINDOW_ACKNOWLEDGEMENT_SIZE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Class handle cache for the message type enum, separate from both the outer class and
			/// the chunk type enum.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/github/alnerex/simplertmp/packets/RtmpHeader$MessageType", ref java_class_handle);
				}
			}

			/// <summary>
			/// Returns the message type enum's class; no member of this sealed wrapper uses it for
			/// dispatch.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (MessageType); }
			}

			/// <summary>
			/// Internal constructor: instances come only from Java through the static members.
			/// </summary>
			internal MessageType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached ID for this enum's `getValue()`; it is separate from the chunk type enum's
			/// field of the same name because the two enums are different Java classes.
			/// </summary>
			static IntPtr id_getValue;
			public sbyte Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader.MessageType']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()B", "GetGetValueHandler")]
				get {
					if (id_getValue == IntPtr.Zero)
						id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()B");
					// Returns the signed Java byte behind the constant as an `sbyte`.
					return JNIEnv.CallByteMethod (Handle, id_getValue);
				}
			}

			/// <summary>
			/// Cached ID for the byte overload of `valueOf`.
			/// </summary>
			static IntPtr id_valueOf_B;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader.MessageType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='byte']]"
			[Register ("valueOf", "(B)Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;", "")]
			public static unsafe global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType ValueOf (sbyte messageTypeId)
			{
				if (id_valueOf_B == IntPtr.Zero)
					id_valueOf_B = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(B)Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;");
				JValue* __args = stackalloc JValue [1];
				// The message type id goes to Java as a signed byte; the lookup and any failure
				// for an unknown id happen in Java.
				__args [0] = new JValue (messageTypeId);
				global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType __ret = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType> (JNIEnv.CallStaticObjectMethod (class_ref, id_valueOf_B, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}

			/// <summary>
			/// Cached ID for lookup by constant name.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader.MessageType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;", "")]
			public static unsafe global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType ValueOf (string name)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;");
				// The temporary Java string is created before the `try` block, so the `finally`
				// always has a reference to delete.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType __ret = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType> (JNIEnv.CallStaticObjectMethod (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Cached ID of the enum's `values()`.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpHeader.MessageType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;", "")]
			public static global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/github/alnerex/simplertmp/packets/RtmpHeader$MessageType;");
				// Converts the returned Java array into a `MessageType[]`, wrapping each element
				// and releasing the array's local reference.
				return (global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader.MessageType));
			}

		}
    }
}
