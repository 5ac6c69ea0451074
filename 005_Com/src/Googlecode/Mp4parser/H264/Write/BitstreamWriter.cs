/*
 * Exposes a Java bit-stream writer class to managed code through JNI. The constructor adapts a
 * managed System.IO.Stream into a Java OutputStream and creates the Java object around it. Each
 * public virtual method forwards to the Java method of the same name, using a cached method ID and
 * a stack JValue block for its arguments. Each method also has a connector pair (a Get…Handler
 * method and an n_… callback) so Java can call back into a managed subclass override.
 * ThresholdType decides whether a forward is a normal virtual call or a nonvirtual call to this
 * class's Java implementation.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.H264.Write {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='BitstreamWriter']"
	[global::Android.Runtime.RegisterAttribute ("com/googlecode/mp4parser/h264/write/BitstreamWriter", DoNotGenerateAcw=true)]
	public class BitstreamWriter : global::Java.Lang.Object {
		

		/// <summary>
		/// Class handle filled in by JNIEnv.FindClass on the first read of class_ref and reused
		/// afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/h264/write/BitstreamWriter", ref java_class_handle);
			}
		}

		/// <summary>
		/// These two values drive the GetType() == ThresholdType checks in the methods below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BitstreamWriter); }
		}

		/// <summary>
		/// Wraps an existing Java instance. The transfer value says whether this wrapper takes over
		/// the passed reference.
		/// </summary>
		protected BitstreamWriter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached JNI ID of the constructor that takes a java.io.OutputStream. Zero means it has
		/// not been looked up yet.
		/// </summary>
		static IntPtr id_ctor_Ljava_io_OutputStream_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='BitstreamWriter']/constructor[@name='BitstreamWriter' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register (".ctor", "(Ljava/io/OutputStream;)V", "")]
		public unsafe BitstreamWriter (global::System.IO.Stream @out)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so no new one is built.
			if (Handle != IntPtr.Zero)
				return;

			// OutputStreamAdapter produces a local JNI handle to a Java OutputStream backed by the
			// managed stream.
			IntPtr native_out = OutputStreamAdapter.ToLocalJniHandle (@out);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_out);
				// A managed subclass is created through its own Java peer type, matched by
				// GetType() and the constructor signature.
				if (GetType () != typeof (BitstreamWriter)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/io/OutputStream;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/io/OutputStream;)V", __args);
					return;
				}
				if (id_ctor_Ljava_io_OutputStream_ == IntPtr.Zero)
					id_ctor_Ljava_io_OutputStream_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/io/OutputStream;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_io_OutputStream_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_io_OutputStream_, __args);
			} finally {
				// Because this finally block also runs after the early return in the subclass
				// branch, the stream's local reference is released on every path.
				JNIEnv.DeleteLocalRef (native_out);
			}
		}

		/// <summary>
		/// Caches the connector delegate, so it is built only once.
		/// </summary>
		static Delegate cb_flush;
#pragma warning disable 0169
		static Delegate GetFlushHandler ()
		{
			if (cb_flush == null)
				cb_flush = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Flush);
			return cb_flush;
		}

		/// <summary>
		/// Resolves the managed wrapper for the Java object without taking ownership
		/// (DoNotTransfer), then calls the virtual Flush so a subclass override runs.
		/// </summary>
		static void n_Flush (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.H264.Write.BitstreamWriter __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.BitstreamWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Flush ();
		}
#pragma warning restore 0169

		static IntPtr id_flush;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='BitstreamWriter']/method[@name='flush' and count(parameter)=0]"
		[Register ("flush", "()V", "GetFlushHandler")]
		public virtual unsafe void Flush ()
		{
			if (id_flush == IntPtr.Zero)
				id_flush = JNIEnv.GetMethodID (class_ref, "flush", "()V");
			// For an exact BitstreamWriter this is a normal virtual call. For a subclass it is a
			// nonvirtual call to the Java implementation, so an override that calls base.Flush()
			// reaches the Java code instead of looping back through the connector into itself.
			// That branch looks up its method ID on every call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_flush);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "flush", "()V"));
		}

		static Delegate cb_write1Bit_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector for write1Bit, named in its Register attribute. It caches the delegate like
		/// the flush handler does.
		/// </summary>
		static Delegate GetWrite1Bit_IHandler ()
		{
			if (cb_write1Bit_I == null)
				cb_write1Bit_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Write1Bit_I);
			return cb_write1Bit_I;
		}

		/// <summary>
		/// Callback from Java: resolves the wrapper and forwards the int to the possibly overridden
		/// Write1Bit.
		/// </summary>
		static void n_Write1Bit_I (IntPtr jnienv, IntPtr native__this, int value)
		{
			global::Com.Googlecode.Mp4parser.H264.Write.BitstreamWriter __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.BitstreamWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Write1Bit (value);
		}
#pragma warning restore 0169

		static IntPtr id_write1Bit_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='BitstreamWriter']/method[@name='write1Bit' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("write1Bit", "(I)V", "GetWrite1Bit_IHandler")]
		public virtual unsafe void Write1Bit (int value)
		{
			if (id_write1Bit_I == IntPtr.Zero)
				id_write1Bit_I = JNIEnv.GetMethodID (class_ref, "write1Bit", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			// Same dispatch as Flush, with the one-slot int argument block passed along on both
			// paths.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_write1Bit_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "write1Bit", "(I)V"), __args);
		}

		static Delegate cb_writeByte_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector for writeByte. It builds the delegate once and reuses it.
		/// </summary>
		static Delegate GetWriteByte_IHandler ()
		{
			if (cb_writeByte_I == null)
				cb_writeByte_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_WriteByte_I);
			return cb_writeByte_I;
		}

		/// <summary>
		/// Callback from Java into the possibly overridden WriteByte.
		/// </summary>
		static void n_WriteByte_I (IntPtr jnienv, IntPtr native__this, int b)
		{
			global::Com.Googlecode.Mp4parser.H264.Write.BitstreamWriter __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.BitstreamWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.WriteByte (b);
		}
#pragma warning restore 0169

		static IntPtr id_writeByte_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='BitstreamWriter']/method[@name='writeByte' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("writeByte", "(I)V", "GetWriteByte_IHandler")]
		public virtual unsafe void WriteByte (int b)
		{
			if (id_writeByte_I == IntPtr.Zero)
				id_writeByte_I = JNIEnv.GetMethodID (class_ref, "writeByte", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (b);
			// The exact type calls virtually, and a subclass calls BitstreamWriter's Java
			// writeByte nonvirtually.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_writeByte_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeByte", "(I)V"), __args);
		}

		static Delegate cb_writeNBit_JI;
#pragma warning disable 0169
		/// <summary>
		/// Connector for writeNBit. Its delegate takes a long and an int after the JNI environment
		/// and the object pointer.
		/// </summary>
		static Delegate GetWriteNBit_JIHandler ()
		{
			if (cb_writeNBit_JI == null)
				cb_writeNBit_JI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, int>) n_WriteNBit_JI);
			return cb_writeNBit_JI;
		}

		/// <summary>
		/// Callback from Java that passes value and n unchanged to the possibly overridden
		/// WriteNBit.
		/// </summary>
		static void n_WriteNBit_JI (IntPtr jnienv, IntPtr native__this, long value, int n)
		{
			global::Com.Googlecode.Mp4parser.H264.Write.BitstreamWriter __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.BitstreamWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.WriteNBit (value, n);
		}
#pragma warning restore 0169

		static IntPtr id_writeNBit_JI;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='BitstreamWriter']/method[@name='writeNBit' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
		[Register ("writeNBit", "(JI)V", "GetWriteNBit_JIHandler")]
		public virtual unsafe void WriteNBit (long value, int n)
		{
			if (id_writeNBit_JI == IntPtr.Zero)
				id_writeNBit_JI = JNIEnv.GetMethodID (class_ref, "writeNBit", "(JI)V");
			// Slot order must follow "(JI)V". For example, WriteNBit(5, 3) puts 5 as a long in
			// slot 0 and 3 as an int in slot 1. Swapping them would not match the signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (value);
			__args [1] = new JValue (n);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_writeNBit_JI, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeNBit", "(JI)V"), __args);
		}

		static Delegate cb_writeRemainingZero;
#pragma warning disable 0169
		/// <summary>
		/// Connector for writeRemainingZero. It builds the delegate once and reuses it.
		/// </summary>
		static Delegate GetWriteRemainingZeroHandler ()
		{
			if (cb_writeRemainingZero == null)
				cb_writeRemainingZero = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_WriteRemainingZero);
			return cb_writeRemainingZero;
		}

		/// <summary>
		/// Callback from Java into the possibly overridden WriteRemainingZero.
		/// </summary>
		static void n_WriteRemainingZero (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.H264.Write.BitstreamWriter __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.BitstreamWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.WriteRemainingZero ();
		}
#pragma warning restore 0169

		static IntPtr id_writeRemainingZero;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='BitstreamWriter']/method[@name='writeRemainingZero' and count(parameter)=0]"
		[Register ("writeRemainingZero", "()V", "GetWriteRemainingZeroHandler")]
		public virtual unsafe void WriteRemainingZero ()
		{
			if (id_writeRemainingZero == IntPtr.Zero)
				id_writeRemainingZero = JNIEnv.GetMethodID (class_ref, "writeRemainingZero", "()V");
			// There are no arguments, so no JValue block is needed. Dispatch follows the same
			// exact-type versus subclass rule as Flush.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_writeRemainingZero);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeRemainingZero", "()V"));
		}
	}
}
