/*
 * Wraps the Java SetChunkSize packet, a concrete RtmpPacket subclass, for use from C#. An instance
 * can be built from an RtmpHeader or from an int chunk size, and it exposes the chunk size as a
 * read-write property backed by Java's getChunkSize and setChunkSize. The inherited abstract
 * members array, readBody, size and writeBody forward to the Java class, and each has an n_
 * callback so that an override in a further C# subclass also serves calls coming from Java.
 * Members resolve method IDs against this class's own class_ref and follow the base's
 * ThresholdType rule to choose virtual or nonvirtual calls.
 */
using System;
using Android.Runtime;

namespace Com.Github.Alnerex.Simplertmp.Packets
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetChunkSize']"
	[global::Android.Runtime.Register ("com/github/alnerex/simplertmp/packets/SetChunkSize", DoNotGenerateAcw=true)]
	public class SetChunkSize : global::Com.Github.Alnerex.Simplertmp.Packets.RtmpPacket
	{
		/// <summary>
		/// Hides the base class cache, so that class_ref here and every method ID resolved through
		/// it refer to the SetChunkSize Java class, not RtmpPacket.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/alnerex/simplertmp/packets/SetChunkSize", ref java_class_handle);
			}
		}

		/// <summary>
		/// Points nonvirtual calls from managed subclasses at SetChunkSize's Java implementations.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SetChunkSize); }
		}

		/// <summary>
		/// Wraps an existing Java SetChunkSize object; transfer decides who owns the given
		/// reference.
		/// </summary>
		protected SetChunkSize (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Separate from the base field of the same name, because a constructor ID belongs to the
		/// class it was resolved against.
		/// </summary>
		static IntPtr id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetChunkSize']/constructor[@name='SetChunkSize' and count(parameter)=1 and parameter[1][@type='com.github.alnerex.simplertmp.packets.RtmpHeader']]"
		[Register (".ctor", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", "")]
		public unsafe SetChunkSize (global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader header) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// No second Java object is made if a handle was already attached while the base
			// constructor ran.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (header);
			// For a managed subclass, the Java object is created from the class registered for
			// GetType(). The handle is bound before FinishCreateInstance runs the Java
			// constructor.
			if (GetType () != typeof (SetChunkSize)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", __args);
				return;
			}

			if (id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ == IntPtr.Zero)
				id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_, __args);
		}

		/// <summary>
		/// ID of the int constructor, "(I)V", kept apart from the RtmpHeader constructor's ID
		/// because the two signatures differ.
		/// </summary>
		static IntPtr id_ctor_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetChunkSize']/constructor[@name='SetChunkSize' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register (".ctor", "(I)V", "")]
		public unsafe SetChunkSize (int chunkSize) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			// The chunk size is passed to Java as a plain int, unchanged.
			__args [0] = new JValue (chunkSize);
			if (GetType () != typeof (SetChunkSize)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(I)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(I)V", __args);
				return;
			}

			// Exact SetChunkSize: the cached constructor ID is used with this class's class_ref
			// and the same bind-then-construct order as above.
			if (id_ctor_I == IntPtr.Zero)
				id_ctor_I = JNIEnv.GetMethodID (class_ref, "<init>", "(I)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_I, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_I, __args);
		}

		/// <summary>
		/// Callback delegate that lets Java's getChunkSize reach an overriding ChunkSize getter in
		/// a managed subclass.
		/// </summary>
		static Delegate cb_getChunkSize;
#pragma warning disable 0169
		static Delegate GetGetChunkSizeHandler ()
		{
			if (cb_getChunkSize == null)
				cb_getChunkSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetChunkSize);
			return cb_getChunkSize;
		}

		static int n_GetChunkSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.SetChunkSize __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.SetChunkSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The getter's value goes back to Java as an int, unchanged.
			return __this.ChunkSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate for setChunkSize, built once on first request.
		/// </summary>
		static Delegate cb_setChunkSize_I;
#pragma warning disable 0169
		static Delegate GetSetChunkSize_IHandler ()
		{
			if (cb_setChunkSize_I == null)
				cb_setChunkSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetChunkSize_I);
			return cb_setChunkSize_I;
		}

		static void n_SetChunkSize_I (IntPtr jnienv, IntPtr native__this, int chunkSize)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.SetChunkSize __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.SetChunkSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's int argument becomes the managed setter's value.
			__this.ChunkSize = chunkSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter have separate cached IDs because they are different Java methods.
		/// </summary>
		static IntPtr id_getChunkSize;
		static IntPtr id_setChunkSize_I;
		public virtual unsafe int ChunkSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetChunkSize']/method[@name='getChunkSize' and count(parameter)=0]"
			[Register ("getChunkSize", "()I", "GetGetChunkSizeHandler")]
			get {
				if (id_getChunkSize == IntPtr.Zero)
					id_getChunkSize = JNIEnv.GetMethodID (class_ref, "getChunkSize", "()I");
				// Exact type calls getChunkSize virtually. A managed subclass calls SetChunkSize's
				// version nonvirtually, resolving that ID on each call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getChunkSize);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChunkSize", "()I"));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetChunkSize']/method[@name='setChunkSize' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setChunkSize", "(I)V", "GetSetChunkSize_IHandler")]
			set {
				if (id_setChunkSize_I == IntPtr.Zero)
					id_setChunkSize_I = JNIEnv.GetMethodID (class_ref, "setChunkSize", "(I)V");

				// The new value is the single int argument to setChunkSize.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);

				// Same dispatch choice as the getter, so a subclass override of the setter that
				// calls base does not re-enter itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setChunkSize_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setChunkSize", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Static callback fields hide the base class fields of the same name, so this class keeps
		/// its own delegates.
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
			global::Com.Github.Alnerex.Simplertmp.Packets.SetChunkSize __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.SetChunkSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Array result becomes a new Java byte array returned to the Java caller.
			return JNIEnv.NewArray (__this.Array ());
		}
#pragma warning restore 0169

		static IntPtr id_array;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetChunkSize']/method[@name='array' and count(parameter)=0]"
		[Register ("array", "()[B", "GetArrayHandler")]
		protected override unsafe byte[] Array ()
		{
			if (id_array == IntPtr.Zero)
				id_array = JNIEnv.GetMethodID (class_ref, "array", "()[B");
			// On exact type this reaches Java's array() virtually. The result comes back as a
			// local reference that GetArray takes over while producing the managed byte[].
			if (GetType () == ThresholdType)
				return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_array), JniHandleOwnership.TransferLocalRef, typeof (byte));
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
		/// Wraps the incoming Java stream for a managed ReadBody override without taking over its
		/// reference.
		/// </summary>
		static void n_ReadBody_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native__in)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.SetChunkSize __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.SetChunkSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native__in, JniHandleOwnership.DoNotTransfer);
			__this.ReadBody (p0);
		}
#pragma warning restore 0169

		static IntPtr id_readBody_Ljava_io_InputStream_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetChunkSize']/method[@name='readBody' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("readBody", "(Ljava/io/InputStream;)V", "GetReadBody_Ljava_io_InputStream_Handler")]
		public override unsafe void ReadBody (global::System.IO.Stream @in)
		{
			if (id_readBody_Ljava_io_InputStream_ == IntPtr.Zero)
				id_readBody_Ljava_io_InputStream_ = JNIEnv.GetMethodID (class_ref, "readBody", "(Ljava/io/InputStream;)V");
			// Exposes @in to Java as an InputStream for the duration of the call.
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@in);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_readBody_Ljava_io_InputStream_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readBody", "(Ljava/io/InputStream;)V"), __args);
			} finally {
				// Released in finally, so an exception from Java's readBody still frees the
				// adapter reference.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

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
			global::Com.Github.Alnerex.Simplertmp.Packets.SetChunkSize __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.SetChunkSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to Size, whose int result Java receives directly.
			return __this.Size ();
		}
#pragma warning restore 0169

		static IntPtr id_size;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetChunkSize']/method[@name='size' and count(parameter)=0]"
		[Register ("size", "()I", "GetSizeHandler")]
		protected override unsafe int Size ()
		{
			if (id_size == IntPtr.Zero)
				id_size = JNIEnv.GetMethodID (class_ref, "size", "()I");
			// Same threshold rule: virtual for exact SetChunkSize, and nonvirtual on
			// ThresholdClass for a managed subclass.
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
		/// Wraps Java's OutputStream as a .NET Stream for a managed WriteBody override, without
		/// taking ownership.
		/// </summary>
		static void n_WriteBody_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native__out)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.SetChunkSize __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.SetChunkSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native__out, JniHandleOwnership.DoNotTransfer);
			__this.WriteBody (p0);
		}
#pragma warning restore 0169

		static IntPtr id_writeBody_Ljava_io_OutputStream_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='SetChunkSize']/method[@name='writeBody' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("writeBody", "(Ljava/io/OutputStream;)V", "GetWriteBody_Ljava_io_OutputStream_Handler")]
		protected override unsafe void WriteBody (global::System.IO.Stream @out)
		{
			if (id_writeBody_Ljava_io_OutputStream_ == IntPtr.Zero)
				id_writeBody_Ljava_io_OutputStream_ = JNIEnv.GetMethodID (class_ref, "writeBody", "(Ljava/io/OutputStream;)V");
			// Java's writeBody writes through this adapter into @out.
			IntPtr native_out = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (@out);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_out);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_writeBody_Ljava_io_OutputStream_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeBody", "(Ljava/io/OutputStream;)V"), __args);
			} finally {
				// Deleted whether or not the Java call throws, matching ReadBody's cleanup.
				JNIEnv.DeleteLocalRef (native_out);
			}
		}

	}
}
