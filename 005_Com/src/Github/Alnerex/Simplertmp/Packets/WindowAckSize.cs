/*
 * Exposes the Java RTMP packet class com/github/alnerex/simplertmp/packets/WindowAckSize to C# as
 * a subclass of RtmpPacket. Each constructor, property and method forwards over JNI to the Java
 * object held in Handle, using method IDs cached in static fields on first use. Calls from Java
 * into C# overrides come back through the static n_* callbacks. Their delegates are built lazily
 * by the Get*Handler methods named in each Register attribute. Every wrapper makes a virtual JNI
 * call when the runtime type is exactly WindowAckSize, and otherwise a nonvirtual call on
 * ThresholdClass, so a C# subclass calling base reaches the Java code instead of looping back into
 * its own override.
 */
using System;
using Android.Runtime;

namespace Com.Github.Alnerex.Simplertmp.Packets {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='WindowAckSize']"
	[global::Android.Runtime.Register ("com/github/alnerex/simplertmp/packets/WindowAckSize", DoNotGenerateAcw=true)]
	public class WindowAckSize : global::Com.Github.Alnerex.Simplertmp.Packets.RtmpPacket {

		/// <summary>
		/// Cache for the Java class reference, filled the first time class_ref is read.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass takes the cache by ref, so the lookup result is kept in
				// java_class_handle and later reads reuse it.
				return JNIEnv.FindClass ("com/github/alnerex/simplertmp/packets/WindowAckSize", ref java_class_handle);
			}
		}

		/// <summary>
		/// Every wrapper below compares GetType() against ThresholdType and passes ThresholdClass
		/// when it needs to call this class's Java implementation directly.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (WindowAckSize); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
		/// of that reference or leaves it with the caller.
		/// </summary>
		protected WindowAckSize (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='WindowAckSize']/constructor[@name='WindowAckSize' and count(parameter)=1 and parameter[1][@type='com.github.alnerex.simplertmp.packets.RtmpHeader']]"
		[Register (".ctor", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", "")]
		public unsafe WindowAckSize (global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader header) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already attached to this object, so a second Java
			// instance is not created.
			if (Handle != IntPtr.Zero)
				return;

			// The header is packed into a stack-allocated JNI argument array that is valid only
			// while this constructor runs.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (header);
			// For a C# subclass, the instance is created from the subclass's own Java type found
			// through GetType(), using the signature string rather than the cached ID. This makes
			// the Java object match the subclass.
			if (GetType () != typeof (WindowAckSize)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// Creation is split into Start and Finish so the handle is set on this wrapper
				// before the Java constructor runs with the same arguments.
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", __args);
				return;
			}

			// The constructor ID is looked up once and reused for every later plain WindowAckSize.
			if (id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ == IntPtr.Zero)
				id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_, __args);
		}

		/// <summary>
		/// Cached ID for the constructor that takes a window size and chunk stream info.
		/// </summary>
		static IntPtr id_ctor_ILcom_github_alnerex_simplertmp_io_ChunkStreamInfo_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='WindowAckSize']/constructor[@name='WindowAckSize' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.github.alnerex.simplertmp.io.ChunkStreamInfo']]"
		[Register (".ctor", "(ILcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V", "")]
		public unsafe WindowAckSize (int acknowledgementWindowSize, global::Com.Github.Alnerex.Simplertmp.IO.ChunkStreamInfo channelInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [2];
			// The int goes to Java unchanged as a JNI int, so any value including zero or a
			// negative number is passed through as given.
			__args [0] = new JValue (acknowledgementWindowSize);
			__args [1] = new JValue (channelInfo);
			if (GetType () != typeof (WindowAckSize)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(ILcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(ILcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V", __args);
				return;
			}

			if (id_ctor_ILcom_github_alnerex_simplertmp_io_ChunkStreamInfo_ == IntPtr.Zero)
				id_ctor_ILcom_github_alnerex_simplertmp_io_ChunkStreamInfo_ = JNIEnv.GetMethodID (class_ref, "<init>", "(ILcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_ILcom_github_alnerex_simplertmp_io_ChunkStreamInfo_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_ILcom_github_alnerex_simplertmp_io_ChunkStreamInfo_, __args);
		}

		/// <summary>
		/// The delegate is kept in a static field so it is created once and stays referenced while
		/// Java may call it.
		/// </summary>
		static Delegate cb_getAcknowledgementWindowSize;
#pragma warning disable 0169
		/// <summary>
		/// Named by the getter's Register attribute as the source of the callback Java uses to
		/// reach a C# override of AcknowledgementWindowSize.
		/// </summary>
		static Delegate GetGetAcknowledgementWindowSizeHandler ()
		{
			if (cb_getAcknowledgementWindowSize == null)
				cb_getAcknowledgementWindowSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAcknowledgementWindowSize);
			return cb_getAcknowledgementWindowSize;
		}

		static int n_GetAcknowledgementWindowSize (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed wrapper for the Java object without taking ownership of the
			// reference that JNI passed in.
			global::Com.Github.Alnerex.Simplertmp.Packets.WindowAckSize __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.WindowAckSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, so a C# subclass override supplies the value
			// Java receives.
			return __this.AcknowledgementWindowSize;
		}
#pragma warning restore 0169

		static Delegate cb_setAcknowledgementWindowSize_I;
#pragma warning disable 0169
		static Delegate GetSetAcknowledgementWindowSize_IHandler ()
		{
			if (cb_setAcknowledgementWindowSize_I == null)
				cb_setAcknowledgementWindowSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAcknowledgementWindowSize_I);
			return cb_setAcknowledgementWindowSize_I;
		}

		static void n_SetAcknowledgementWindowSize_I (IntPtr jnienv, IntPtr native__this, int acknowledgementWindowSize)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.WindowAckSize __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.WindowAckSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Writes through the virtual property, so a C# override of the setter receives the
			// value sent from Java.
			__this.AcknowledgementWindowSize = acknowledgementWindowSize;
		}
#pragma warning restore 0169

		static IntPtr id_getAcknowledgementWindowSize;
		static IntPtr id_setAcknowledgementWindowSize_I;
		/// <summary>
		/// Backed by Java getAcknowledgementWindowSize and setAcknowledgementWindowSize, so the
		/// value lives in the Java object and not in any C# field.
		/// </summary>
		public unsafe virtual int AcknowledgementWindowSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='WindowAckSize']/method[@name='getAcknowledgementWindowSize' and count(parameter)=0]"
			[Register ("getAcknowledgementWindowSize", "()I", "GetGetAcknowledgementWindowSizeHandler")]
			get {
				if (id_getAcknowledgementWindowSize == IntPtr.Zero)
					id_getAcknowledgementWindowSize = JNIEnv.GetMethodID (class_ref, "getAcknowledgementWindowSize", "()I");
				// For a plain WindowAckSize this dispatches normally. For a C# subclass it calls
				// WindowAckSize's Java getter nonvirtually, looking up the method ID on every
				// call, which is what base.AcknowledgementWindowSize inside an override needs.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getAcknowledgementWindowSize);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAcknowledgementWindowSize", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='WindowAckSize']/method[@name='setAcknowledgementWindowSize' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setAcknowledgementWindowSize", "(I)V", "GetSetAcknowledgementWindowSize_IHandler")]
			set {
				if (id_setAcknowledgementWindowSize_I == IntPtr.Zero)
					id_setAcknowledgementWindowSize_I = JNIEnv.GetMethodID (class_ref, "setAcknowledgementWindowSize", "(I)V");
				// The new value is passed as the single JNI argument of
				// setAcknowledgementWindowSize.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setAcknowledgementWindowSize_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAcknowledgementWindowSize", "(I)V"), __args);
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
		/// Converts the byte[] from the managed Array() into a new Java byte array and returns it
		/// to the Java caller.
		/// </summary>
		static IntPtr n_Array (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.WindowAckSize __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.WindowAckSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.Array ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of Java array(), which returns the packet body as a byte array.
		/// </summary>
		static IntPtr id_array;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='WindowAckSize']/method[@name='array' and count(parameter)=0]"
		[Register ("array", "()[B", "GetArrayHandler")]
		protected unsafe override byte[] Array ()
		{
			if (id_array == IntPtr.Zero)
				id_array = JNIEnv.GetMethodID (class_ref, "array", "()[B");
			// GetArray turns the returned Java byte array into a managed byte[], and
			// TransferLocalRef lets it take over and release the local reference returned by the
			// call.
			if (GetType () == ThresholdType)
				return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_array), JniHandleOwnership.TransferLocalRef, typeof (byte));
			else
				return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "array", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate cb_readBody_Ljava_io_InputStream_;
#pragma warning disable 0169
		static Delegate GetReadBody_Ljava_io_InputStream_Handler ()
		{
			if (cb_readBody_Ljava_io_InputStream_ == null)
				cb_readBody_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReadBody_Ljava_io_InputStream_);
			return cb_readBody_Ljava_io_InputStream_;
		}

		/// <summary>
		/// Callback Java uses to reach a C# override of ReadBody.
		/// </summary>
		static void n_ReadBody_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native__in)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.WindowAckSize __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.WindowAckSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Presents the Java InputStream as a .NET Stream without taking ownership of the
			// incoming reference.
			global::System.IO.Stream native_in = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native__in, JniHandleOwnership.DoNotTransfer);
			__this.ReadBody (native_in);
		}
#pragma warning restore 0169

		static IntPtr id_readBody_Ljava_io_InputStream_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='WindowAckSize']/method[@name='readBody' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("readBody", "(Ljava/io/InputStream;)V", "GetReadBody_Ljava_io_InputStream_Handler")]
		public unsafe override void ReadBody (global::System.IO.Stream @in)
		{
			if (id_readBody_Ljava_io_InputStream_ == IntPtr.Zero)
				id_readBody_Ljava_io_InputStream_ = JNIEnv.GetMethodID (class_ref, "readBody", "(Ljava/io/InputStream;)V");
			// Wraps the managed stream as a Java InputStream local reference. The finally block
			// releases it even when the Java call throws, so local references do not pile up over
			// repeated reads.
			IntPtr native_in = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@in);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_in);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_readBody_Ljava_io_InputStream_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readBody", "(Ljava/io/InputStream;)V"), __args);
			} finally {
				// Only the local reference is released here; nothing in this method closes @in.
				JNIEnv.DeleteLocalRef (native_in);
			}
		}

		static Delegate cb_size;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback once; the size Register attribute names this method for Java to
		/// reach a C# override of Size.
		/// </summary>
		static Delegate GetSizeHandler ()
		{
			if (cb_size == null)
				cb_size = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Size);
			return cb_size;
		}

		/// <summary>
		/// Returns the managed Size() to Java, so a C# override decides the reported size.
		/// </summary>
		static int n_Size (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.WindowAckSize __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.WindowAckSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Size ();
		}
#pragma warning restore 0169

		static IntPtr id_size;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='WindowAckSize']/method[@name='size' and count(parameter)=0]"
		[Register ("size", "()I", "GetSizeHandler")]
		protected unsafe override int Size ()
		{
			// Size returns whatever Java size() reports for this packet and does no calculation on
			// the C# side.
			if (id_size == IntPtr.Zero)
				id_size = JNIEnv.GetMethodID (class_ref, "size", "()I");
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_size);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "size", "()I"));
		}

		static Delegate cb_writeBody_Ljava_io_OutputStream_;
#pragma warning disable 0169
		static Delegate GetWriteBody_Ljava_io_OutputStream_Handler ()
		{
			if (cb_writeBody_Ljava_io_OutputStream_ == null)
				cb_writeBody_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteBody_Ljava_io_OutputStream_);
			return cb_writeBody_Ljava_io_OutputStream_;
		}

		/// <summary>
		/// Callback Java uses to reach a C# override of WriteBody.
		/// </summary>
		static void n_WriteBody_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native__out)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.WindowAckSize __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.WindowAckSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Presents the Java OutputStream as a .NET Stream without taking ownership of the
			// incoming reference.
			global::System.IO.Stream native_out = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native__out, JniHandleOwnership.DoNotTransfer);
			__this.WriteBody (native_out);
		}
#pragma warning restore 0169

		static IntPtr id_writeBody_Ljava_io_OutputStream_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='WindowAckSize']/method[@name='writeBody' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("writeBody", "(Ljava/io/OutputStream;)V", "GetWriteBody_Ljava_io_OutputStream_Handler")]
		protected unsafe override void WriteBody (global::System.IO.Stream @out)
		{
			if (id_writeBody_Ljava_io_OutputStream_ == IntPtr.Zero)
				id_writeBody_Ljava_io_OutputStream_ = JNIEnv.GetMethodID (class_ref, "writeBody", "(Ljava/io/OutputStream;)V");
			// Same pattern as ReadBody. The managed stream is wrapped as a Java OutputStream local
			// reference, and the finally block releases that reference whether or not the write
			// throws.
			IntPtr native_out = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (@out);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_out);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_writeBody_Ljava_io_OutputStream_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeBody", "(Ljava/io/OutputStream;)V"), __args);
			} finally {
				// Releases only the local reference; @out stays open and remains owned by the
				// caller.
				JNIEnv.DeleteLocalRef (native_out);
			}
		}

	}
}
