/*
 * Lets C# code use and extend a Java RTMP packet class through JNI. Each RtmpPacket instance wraps
 * a Java object reference (Handle), and its members forward calls to Java methods that are looked
 * up by name and signature. Calls also run the other way: the static n_ methods, reached through
 * delegates built by the Get...Handler methods, turn a Java call into a call on the managed
 * instance, so a C# subclass can supply array, readBody, size and writeBody. Method IDs and
 * delegates are cached in static fields on first use. RtmpPacketInvoker is the concrete wrapper
 * for Java objects that have no more specific managed class, and it forwards the abstract members
 * back to Java.
 */
using System;
using Android.Runtime;

namespace Com.Github.Alnerex.Simplertmp.Packets
{
	/// <summary>
	/// Maps this type to the named Java class. DoNotGenerateAcw marks that no Java callable wrapper
	/// is produced for it, so the existing Java class is the peer.
	/// </summary>
	[global::Android.Runtime.Register("com/github/alnerex/simplertmp/packets/RtmpPacket", DoNotGenerateAcw=true)]
	public abstract class RtmpPacket : global::Java.Lang.Object
	{
		/// <summary>
		/// Cache for the Java class reference, which stays zero until class_ref is first read.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass resolves the class on the first read and stores it through the ref
				// argument, so later reads return the cached reference.
				return JNIEnv.FindClass ("com/github/alnerex/simplertmp/packets/RtmpPacket", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together decide dispatch. When GetType() equals
		/// ThresholdType, members call Java virtually. Otherwise the instance is a managed
		/// subclass, and they call ThresholdClass's Java code nonvirtually, so a C# override that
		/// calls base does not loop back into itself through Java's virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RtmpPacket); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over, and later
		/// releases, the given reference.
		/// </summary>
		protected RtmpPacket (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor method ID, resolved against class_ref on first use and reused afterwards.
		/// </summary>
		static IntPtr id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpPacket']/constructor[@name='RtmpPacket' and count(parameter)=1 and parameter[1][@type='com.github.alnerex.simplertmp.packets.RtmpHeader']]"
		[Register (".ctor", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", "")]
		public unsafe RtmpPacket (global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader header) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passed no handle, so a nonzero Handle here means a Java object is
			// already attached to this instance and no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// Argument block for the Java constructor, on the stack and valid only for the
			// duration of this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (header);
			// A managed subclass needs a Java object of the class registered for that subclass,
			// found from GetType(), rather than an instance of plain RtmpPacket.
			if (GetType () != typeof (RtmpPacket)) {
				// Creation takes two steps. StartCreateInstance yields the new object's reference,
				// and SetHandle binds it to this instance and takes ownership of the local
				// reference. Only then does FinishCreateInstance run the Java constructor with the
				// same arguments, so calls the constructor makes into managed overrides find a
				// bound instance.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", __args);
				return;
			}

			if (id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ == IntPtr.Zero)
				id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V");
			// Same two-step creation as above, using the cached constructor ID on this class.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_, __args);
		}

		/// <summary>
		/// Delegate for Java's getHeader, built once by GetGetHeaderHandler. The Register attribute
		/// on Header names that method, which is how the runtime finds the native callback.
		/// </summary>
		static Delegate cb_getHeader;
#pragma warning disable 0169
		static Delegate GetGetHeaderHandler ()
		{
			if (cb_getHeader == null)
				cb_getHeader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHeader);
			return cb_getHeader;
		}

		/// <summary>
		/// Runs when Java calls getHeader on an object whose managed peer may override Header. It
		/// finds the managed instance for native__this without taking ownership of that reference
		/// and returns a new local reference to the result for Java.
		/// </summary>
		static IntPtr n_GetHeader (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpPacket __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Header);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of the virtual getHeader; the nonvirtual branch below resolves its own ID on
		/// each call instead.
		/// </summary>
		static IntPtr id_getHeader;
		public virtual unsafe global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader Header {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpPacket']/method[@name='getHeader' and count(parameter)=0]"
			[Register ("getHeader", "()Lcom/github/alnerex/simplertmp/packets/RtmpHeader;", "GetGetHeaderHandler")]
			get {
				if (id_getHeader == IntPtr.Zero)
					id_getHeader = JNIEnv.GetMethodID (class_ref, "getHeader", "()Lcom/github/alnerex/simplertmp/packets/RtmpHeader;");
				// TransferLocalRef lets the returned RtmpHeader wrapper own, and later release,
				// the local reference that the Java call produced.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (JNIEnv.CallObjectMethod  (Handle, id_getHeader), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHeader", "()Lcom/github/alnerex/simplertmp/packets/RtmpHeader;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_array;
#pragma warning disable 0169
		static Delegate GetArrayHandler ()
		{
			if (cb_array == null)
				cb_array = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Array);
			return cb_array;
		}

		/// <summary>
		/// Runs when Java calls array() on an object backed by a managed subclass, and forwards the
		/// call to that subclass's Array override.
		/// </summary>
		static IntPtr n_Array (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpPacket __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewArray turns the managed byte[] from the override into a Java byte array,
			// whose reference goes back to Java.
			return JNIEnv.NewArray (__this.Array ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpPacket']/method[@name='array' and count(parameter)=0]"
		[Register ("array", "()[B", "GetArrayHandler")]
		protected abstract byte[] Array ();

		static Delegate cb_readBody_Ljava_io_InputStream_;
#pragma warning disable 0169
		static Delegate GetReadBody_Ljava_io_InputStream_Handler ()
		{
			if (cb_readBody_Ljava_io_InputStream_ == null)
				cb_readBody_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReadBody_Ljava_io_InputStream_);
			return cb_readBody_Ljava_io_InputStream_;
		}

		static void n_ReadBody_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpPacket __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java InputStream is wrapped as a .NET Stream without taking over its reference,
			// so a C# ReadBody override reads from the Java stream through this wrapper.
			global::System.IO.Stream p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ReadBody (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpPacket']/method[@name='readBody' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("readBody", "(Ljava/io/InputStream;)V", "GetReadBody_Ljava_io_InputStream_Handler")]
		public abstract void ReadBody (global::System.IO.Stream p0);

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
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpPacket __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int result goes back to Java as is, with no conversion.
			return __this.Size ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpPacket']/method[@name='size' and count(parameter)=0]"
		[Register ("size", "()I", "GetSizeHandler")]
		protected abstract int Size ();

		static Delegate cb_writeBody_Ljava_io_OutputStream_;
#pragma warning disable 0169
		static Delegate GetWriteBody_Ljava_io_OutputStream_Handler ()
		{
			if (cb_writeBody_Ljava_io_OutputStream_ == null)
				cb_writeBody_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteBody_Ljava_io_OutputStream_);
			return cb_writeBody_Ljava_io_OutputStream_;
		}

		static void n_WriteBody_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpPacket __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java OutputStream as a .NET Stream, leaving the reference owned by the
			// Java caller.
			global::System.IO.Stream p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.WriteBody (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpPacket']/method[@name='writeBody' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("writeBody", "(Ljava/io/OutputStream;)V", "GetWriteBody_Ljava_io_OutputStream_Handler")]
		protected abstract void WriteBody (global::System.IO.Stream p0);

		/// <summary>
		/// Method ID and callback delegate for writeTo, each cached after its first use.
		/// </summary>
		static IntPtr id_writeTo_Ljava_io_OutputStream_ILcom_github_alnerex_simplertmp_io_ChunkStreamInfo_;
		static Delegate cb_writeTo_Ljava_io_OutputStream_ILcom_github_alnerex_simplertmp_io_ChunkStreamInfo_;
#pragma warning disable 0169
		static Delegate GetWriteTo_Ljava_io_OutputStream_ILcom_github_alnerex_simplertmp_io_ChunkStreamInfo_Handler ()
		{
			if (cb_writeTo_Ljava_io_OutputStream_ILcom_github_alnerex_simplertmp_io_ChunkStreamInfo_ == null)
				cb_writeTo_Ljava_io_OutputStream_ILcom_github_alnerex_simplertmp_io_ChunkStreamInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_WriteTo_Ljava_io_OutputStream_ILcom_github_alnerex_simplertmp_io_ChunkStreamInfo_);
			return cb_writeTo_Ljava_io_OutputStream_ILcom_github_alnerex_simplertmp_io_ChunkStreamInfo_;
		}

		/// <summary>
		/// Java passes the stream, the chunk size as a plain int and a ChunkStreamInfo reference.
		/// Each object is wrapped without taking ownership, and all three go on to WriteTo in the
		/// same order.
		/// </summary>
		static void n_WriteTo_Ljava_io_OutputStream_ILcom_github_alnerex_simplertmp_io_ChunkStreamInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native__out, int chunkSize, IntPtr native_chunkStreamInfo)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.RtmpPacket __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.RtmpPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native__out, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Alnerex.Simplertmp.IO.ChunkStreamInfo p2 = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.IO.ChunkStreamInfo> (native_chunkStreamInfo, JniHandleOwnership.DoNotTransfer);
			__this.WriteTo (p0, chunkSize, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpPacket']/method[@name='writeTo' and count(parameter)=3 and parameter[1][@type='java.io.OutputStream'] and parameter[2][@type='int'] and parameter[3][@type='com.github.alnerex.simplertmp.io.ChunkStreamInfo']]"
		[Register ("writeTo", "(Ljava/io/OutputStream;ILcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V", "GetWriteTo_Ljava_io_OutputStream_ILcom_github_alnerex_simplertmp_io_ChunkStreamInfo_Handler")]
		public virtual unsafe void WriteTo (global::System.IO.Stream @out, int chunkSize, global::Com.Github.Alnerex.Simplertmp.IO.ChunkStreamInfo chunkStreamInfo)
		{
			if (id_writeTo_Ljava_io_OutputStream_ILcom_github_alnerex_simplertmp_io_ChunkStreamInfo_ == IntPtr.Zero)
				id_writeTo_Ljava_io_OutputStream_ILcom_github_alnerex_simplertmp_io_ChunkStreamInfo_ = JNIEnv.GetMethodID (class_ref, "writeTo", "(Ljava/io/OutputStream;ILcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V");
			// Wraps the .NET stream as a Java OutputStream and yields a local reference to it, so
			// Java's writes reach @out.
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (@out);
			try {
				// Three arguments, in the order the Java signature lists them: stream, int chunk
				// size, ChunkStreamInfo.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (chunkSize);
				__args [2] = new JValue (chunkStreamInfo);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_writeTo_Ljava_io_OutputStream_ILcom_github_alnerex_simplertmp_io_ChunkStreamInfo_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeTo", "(Ljava/io/OutputStream;ILcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V"), __args);
			} finally {
				// The adapter's local reference is deleted even when the Java call throws, so
				// repeated writes do not pile up local references.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}

	/// <summary>
	/// Concrete wrapper used when a Java object of this abstract type has no more specific managed
	/// class, since the abstract RtmpPacket itself cannot be instantiated. It is registered under
	/// the same Java class name.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/alnerex/simplertmp/packets/RtmpPacket", DoNotGenerateAcw=true)]
	internal class RtmpPacketInvoker : RtmpPacket {

		public RtmpPacketInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Because this matches GetType(), the inherited Header and WriteTo take their virtual
		/// path, and Java picks the wrapped object's own implementation.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (RtmpPacketInvoker); }
		}

		/// <summary>
		/// These overrides resolve IDs against RtmpPacket's class_ref and always call virtually, so
		/// Java runs the method of the wrapped object's actual class.
		/// </summary>
		static IntPtr id_array;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpPacket']/method[@name='array' and count(parameter)=0]"
		[Register ("array", "()[B", "GetArrayHandler")]
		protected override unsafe byte[] Array ()
		{
			if (id_array == IntPtr.Zero)
				id_array = JNIEnv.GetMethodID (class_ref, "array", "()[B");
			// GetArray turns the returned Java byte array into a managed byte[]. Under
			// TransferLocalRef it takes over the call's local reference.
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_array), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static IntPtr id_readBody_Ljava_io_InputStream_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpPacket']/method[@name='readBody' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("readBody", "(Ljava/io/InputStream;)V", "GetReadBody_Ljava_io_InputStream_Handler")]
		public override unsafe void ReadBody (global::System.IO.Stream p0)
		{
			if (id_readBody_Ljava_io_InputStream_ == IntPtr.Zero)
				id_readBody_Ljava_io_InputStream_ = JNIEnv.GetMethodID (class_ref, "readBody", "(Ljava/io/InputStream;)V");
			// The .NET stream is exposed to Java as an InputStream; its local reference is
			// released in the finally block whether or not readBody throws.
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (Handle, id_readBody_Ljava_io_InputStream_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_size;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpPacket']/method[@name='size' and count(parameter)=0]"
		[Register ("size", "()I", "GetSizeHandler")]
		protected override int Size ()
		{
			if (id_size == IntPtr.Zero)
				id_size = JNIEnv.GetMethodID (class_ref, "size", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_size);
		}

		static IntPtr id_writeBody_Ljava_io_OutputStream_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='RtmpPacket']/method[@name='writeBody' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("writeBody", "(Ljava/io/OutputStream;)V", "GetWriteBody_Ljava_io_OutputStream_Handler")]
		protected override unsafe void WriteBody (global::System.IO.Stream p0)
		{
			if (id_writeBody_Ljava_io_OutputStream_ == IntPtr.Zero)
				id_writeBody_Ljava_io_OutputStream_ = JNIEnv.GetMethodID (class_ref, "writeBody", "(Ljava/io/OutputStream;)V");
			// Same adapter pattern as ReadBody, but for output: readBody's counterpart writeBody
			// receives a Java OutputStream that writes into p0.
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (Handle, id_writeBody_Ljava_io_OutputStream_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
