/*
 * Lets managed code create a Java object and call its six stream methods through JNI: three take
 * an input stream and three take an output stream. Each method resolves its Java method ID on
 * first use and caches it in a static field. It then wraps the managed Stream as a local JNI
 * reference and invokes the matching Java void method on this instance's Handle. Finally it
 * deletes that local reference. The class reference is cached statically too, so every instance
 * shares it. The wrapper enforces no order among the read and write calls.
 */
using System;
using Android.Runtime;

namespace Com.Github.Alnerex.Simplertmp.Packets
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Handshake']"
	[global::Android.Runtime.Register("com/github/alnerex/simplertmp/packets/Handshake", DoNotGenerateAcw=true)]
	public sealed class Handshake : global::Java.Lang.Object {

		/// <summary>
		/// Holds the JNI class handle; FindClass fills it through the ref argument on the first
		/// lookup, and later lookups reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/alnerex/simplertmp/packets/Handshake", ref java_class_handle);
			}
		}

		/// <summary>
		/// Lets the Java.Lang.Object base tell calls on this bound class apart from calls on a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Handshake); }
		}

		/// <summary>
		/// The runtime uses this to wrap an already existing Java instance; transfer decides how
		/// this wrapper owns that reference.
		/// </summary>
		internal Handshake (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Handshake']/constructor[@name='Handshake' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public Handshake () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java instance is already attached, so nothing more is
			// created.
			if (Handle != global::System.IntPtr.Zero)
				return;
		
			// For a managed subclass, the Java peer is built from the subclass's own type and
			// constructor signature rather than from this class, so the subclass's Java
			// counterpart is what gets instantiated.
			if (GetType () != typeof (Handshake)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}
		
			// Zero means the constructor ID has not been resolved yet; after the first
			// construction it stays cached for all later ones.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			// Completes the construction started above on the handle now owned by this wrapper,
			// since the local reference was transferred in.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Handshake']/method[@name='readS0' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[global::Android.Runtime.Register ("readS0", "(Ljava/io/InputStream;)V", "")]
		public unsafe void ReadS0 (global::System.IO.Stream in_)
		{
			// Same lazy pattern as the constructor: one JNI lookup per process, then the cached ID
			// is reused.
			if (id_readS0_Ljava_io_InputStream_ == IntPtr.Zero)
				id_readS0_Ljava_io_InputStream_ = JNIEnv.GetMethodID (class_ref, "readS0", "(Ljava/io/InputStream;)V");
			// The local reference is taken before the try so the finally releases it whether or
			// not the Java call throws.
			IntPtr native_in_ = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (in_);
			try {
				// One JValue slot is enough because the Java method takes exactly one argument,
				// the stream.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_in_);
				JNIEnv.CallVoidMethod  (Handle, id_readS0_Ljava_io_InputStream_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_in_);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Handshake']/method[@name='readS1' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[global::Android.Runtime.Register ("readS1", "(Ljava/io/InputStream;)V", "")]
		public unsafe void ReadS1 (global::System.IO.Stream in_)
		{
			if (id_readS1_Ljava_io_InputStream_ == IntPtr.Zero)
				id_readS1_Ljava_io_InputStream_ = JNIEnv.GetMethodID (class_ref, "readS1", "(Ljava/io/InputStream;)V");
			// Each call gets a fresh local reference for the stream, so the same Stream object can
			// be passed to several methods in turn.
			IntPtr native_in_ = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (in_);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_in_);
				JNIEnv.CallVoidMethod  (Handle, id_readS1_Ljava_io_InputStream_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_in_);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Handshake']/method[@name='readS2' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[global::Android.Runtime.Register ("readS2", "(Ljava/io/InputStream;)V", "")]
		public unsafe void ReadS2 (global::System.IO.Stream in_)
		{
			if (id_readS2_Ljava_io_InputStream_ == IntPtr.Zero)
				id_readS2_Ljava_io_InputStream_ = JNIEnv.GetMethodID (class_ref, "readS2", "(Ljava/io/InputStream;)V");
			// Identical to the other read methods except for the Java method name it binds to.
			IntPtr native_in_ = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (in_);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_in_);
				JNIEnv.CallVoidMethod  (Handle, id_readS2_Ljava_io_InputStream_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_in_);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Handshake']/method[@name='writeC0' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[global::Android.Runtime.Register ("writeC0", "(Ljava/io/OutputStream;)V", "")]
		public unsafe void WriteC0 (global::System.IO.Stream out_)
		{
			if (id_writeC0_Ljava_io_OutputStream_ == IntPtr.Zero)
				id_writeC0_Ljava_io_OutputStream_ = JNIEnv.GetMethodID (class_ref, "writeC0", "(Ljava/io/OutputStream;)V");
			// Output streams go through OutputStreamAdapter, the counterpart of the input adapter
			// used by the read methods.
			IntPtr native_out_ = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (out_);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_out_);
				JNIEnv.CallVoidMethod  (Handle, id_writeC0_Ljava_io_OutputStream_, __args);
			} finally {
				// Deleting the local reference here keeps repeated calls from accumulating JNI
				// local references on this thread.
				JNIEnv.DeleteLocalRef (native_out_);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Handshake']/method[@name='writeC1' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[global::Android.Runtime.Register ("writeC1", "(Ljava/io/OutputStream;)V", "")]
		public unsafe void WriteC1 (global::System.IO.Stream out_)
		{
			if (id_writeC1_Ljava_io_OutputStream_ == IntPtr.Zero)
				id_writeC1_Ljava_io_OutputStream_ = JNIEnv.GetMethodID (class_ref, "writeC1", "(Ljava/io/OutputStream;)V");
			// Identical to WriteC0 apart from the Java method it binds to.
			IntPtr native_out_ = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (out_);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_out_);
				JNIEnv.CallVoidMethod  (Handle, id_writeC1_Ljava_io_OutputStream_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_out_);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Handshake']/method[@name='writeC2' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[global::Android.Runtime.Register ("writeC2", "(Ljava/io/OutputStream;)V", "")]
		public unsafe void WriteC2 (global::System.IO.Stream out_)
		{
			if (id_writeC2_Ljava_io_OutputStream_ == IntPtr.Zero)
				id_writeC2_Ljava_io_OutputStream_ = JNIEnv.GetMethodID (class_ref, "writeC2", "(Ljava/io/OutputStream;)V");
			// The same wrap, call and release sequence as the other write methods.
			IntPtr native_out_ = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (out_);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_out_);
				JNIEnv.CallVoidMethod  (Handle, id_writeC2_Ljava_io_OutputStream_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_out_);
			}
		}
		
		/// <summary>
		/// Method IDs are static, shared by every instance, and each stays zero until its method is
		/// first called.
		/// </summary>
		static IntPtr id_ctor;
		static IntPtr id_readS0_Ljava_io_InputStream_;
		static IntPtr id_readS1_Ljava_io_InputStream_;
		static IntPtr id_readS2_Ljava_io_InputStream_;
		static IntPtr id_writeC0_Ljava_io_OutputStream_;
		static IntPtr id_writeC1_Ljava_io_OutputStream_;
		/// <summary>
		/// Last of the cached IDs; like the others it is set lazily by its own method.
		/// </summary>
		static IntPtr id_writeC2_Ljava_io_OutputStream_;
	}
}
