/*
 * Exposes a Java class's static debug-printing methods to managed code through JNI. Each static
 * method looks up its Java method ID once, caches it in its own static field, packs its argument
 * into a stack-allocated JValue block and calls the Java static method on the class handle from
 * class_ref. Strings and arrays are turned into Java local references for the call and released in
 * a finally block. Arrays are also copied back into the managed array afterwards. The instance
 * constructor only creates a Java peer object.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.H264 {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.h264']/class[@name='Debug']"
	[global::Android.Runtime.RegisterAttribute ("com/googlecode/mp4parser/h264/Debug", DoNotGenerateAcw=true)]
	public class Debug : global::Java.Lang.Object {
		
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264']/class[@name='Debug']/field[@name='D']"
		[Register ("d")]
		public const bool D = false;

		/// <summary>
		/// Holds the class handle that JNIEnv.FindClass fills in on the first read of class_ref.
		/// Later reads reuse it instead of looking the class up again.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/h264/Debug", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Debug); }
		}

		/// <summary>
		/// Wraps an existing Java instance. The transfer value says whether this wrapper takes over
		/// the passed reference.
		/// </summary>
		protected Debug (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached JNI method ID of the no-argument Java constructor. Zero means it has not been
		/// looked up yet.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.h264']/class[@name='Debug']/constructor[@name='Debug' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public Debug ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so a second one is not
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs its own Java peer type, so creation goes through GetType()
			// and the signature instead of this class's cached constructor ID.
			if (GetType () != typeof (Debug)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}
			// The constructor ID is looked up only on the first construction of an exact Debug and
			// reused after that.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Each overload keeps its own ID field, because JNI method IDs differ by signature:
		/// "(I)V", "(Ljava/lang/String;)V" and "([S)V" are three separate Java methods.
		/// </summary>
		static IntPtr id_print_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264']/class[@name='Debug']/method[@name='print' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("print", "(I)V", "")]
		public static unsafe void Print (int i)
		{
			if (id_print_I == IntPtr.Zero)
				id_print_I = JNIEnv.GetStaticMethodID (class_ref, "print", "(I)V");
			// A one-slot argument block on the stack, matching the single int in "(I)V".
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (i);
			JNIEnv.CallStaticVoidMethod (class_ref, id_print_I, __args);
		}

		static IntPtr id_print_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264']/class[@name='Debug']/method[@name='print' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("print", "(Ljava/lang/String;)V", "")]
		public static unsafe void Print (string @string)
		{
			if (id_print_Ljava_lang_String_ == IntPtr.Zero)
				id_print_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "print", "(Ljava/lang/String;)V");
			// The managed string becomes a Java string local reference. The finally block deletes
			// it even if the Java call throws.
			IntPtr native_string = JNIEnv.NewString (@string);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_string);
				JNIEnv.CallStaticVoidMethod (class_ref, id_print_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_string);
			}
		}

		static IntPtr id_print_arrayS;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264']/class[@name='Debug']/method[@name='print' and count(parameter)=1 and parameter[1][@type='short[]']]"
		[Register ("print", "([S)V", "")]
		public static unsafe void Print (short[] table)
		{
			if (id_print_arrayS == IntPtr.Zero)
				id_print_arrayS = JNIEnv.GetStaticMethodID (class_ref, "print", "([S)V");
			// The short[] is copied into a new Java array for the call. Afterwards it is copied
			// back, so any change the Java side made shows up in table.
			IntPtr native_table = JNIEnv.NewArray (table);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_table);
				JNIEnv.CallStaticVoidMethod (class_ref, id_print_arrayS, __args);
			} finally {
				// The copy-back and the release of the Java array run only when table is non-null.
				if (table != null) {
					JNIEnv.CopyArray (native_table, table);
					JNIEnv.DeleteLocalRef (native_table);
				}
			}
		}

		static IntPtr id_print8x8_arrayI;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264']/class[@name='Debug']/method[@name='print8x8' and count(parameter)=1 and parameter[1][@type='int[]']]"
		[Register ("print8x8", "([I)V", "")]
		public static unsafe void Print8x8 (int[] output)
		{
			if (id_print8x8_arrayI == IntPtr.Zero)
				id_print8x8_arrayI = JNIEnv.GetStaticMethodID (class_ref, "print8x8", "([I)V");
			// Same pattern as the short[] overload, for an int[] and the "([I)V" signature.
			IntPtr native_output = JNIEnv.NewArray (output);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_output);
				JNIEnv.CallStaticVoidMethod (class_ref, id_print8x8_arrayI, __args);
			} finally {
				// The copy-back happens only for a non-null output. For example, an 8-element
				// array passed in comes back with whatever the Java method left in those 8 slots.
				if (output != null) {
					JNIEnv.CopyArray (native_output, output);
					JNIEnv.DeleteLocalRef (native_output);
				}
			}
		}

		static IntPtr id_print8x8_Ljava_nio_ShortBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264']/class[@name='Debug']/method[@name='print8x8' and count(parameter)=1 and parameter[1][@type='java.nio.ShortBuffer']]"
		[Register ("print8x8", "(Ljava/nio/ShortBuffer;)V", "")]
		public static unsafe void Print8x8 (global::Java.Nio.ShortBuffer output)
		{
			if (id_print8x8_Ljava_nio_ShortBuffer_ == IntPtr.Zero)
				id_print8x8_Ljava_nio_ShortBuffer_ = JNIEnv.GetStaticMethodID (class_ref, "print8x8", "(Ljava/nio/ShortBuffer;)V");
			JValue* __args = stackalloc JValue [1];
			// A ShortBuffer is already a Java object wrapper, so its handle goes straight into the
			// JValue. No local reference is created here, and none is released.
			__args [0] = new JValue (output);
			JNIEnv.CallStaticVoidMethod (class_ref, id_print8x8_Ljava_nio_ShortBuffer_, __args);
		}

		static IntPtr id_print8x8_arrayS;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264']/class[@name='Debug']/method[@name='print8x8' and count(parameter)=1 and parameter[1][@type='short[]']]"
		[Register ("print8x8", "([S)V", "")]
		public static unsafe void Print8x8 (short[] output)
		{
			if (id_print8x8_arrayS == IntPtr.Zero)
				id_print8x8_arrayS = JNIEnv.GetStaticMethodID (class_ref, "print8x8", "([S)V");
			// The short[] is marshalled the same way as in Print(short[]), but sent to "([S)V" of
			// print8x8.
			IntPtr native_output = JNIEnv.NewArray (output);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_output);
				JNIEnv.CallStaticVoidMethod (class_ref, id_print8x8_arrayS, __args);
			} finally {
				if (output != null) {
					JNIEnv.CopyArray (native_output, output);
					JNIEnv.DeleteLocalRef (native_output);
				}
			}
		}

		static IntPtr id_println_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264']/class[@name='Debug']/method[@name='println' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("println", "(Ljava/lang/String;)V", "")]
		public static unsafe void Println (string @string)
		{
			if (id_println_Ljava_lang_String_ == IntPtr.Zero)
				id_println_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "println", "(Ljava/lang/String;)V");
			// Same marshalling as Print(string), with the method ID for println.
			IntPtr native_string = JNIEnv.NewString (@string);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_string);
				JNIEnv.CallStaticVoidMethod (class_ref, id_println_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_string);
			}
		}

		static IntPtr id_trace_Ljava_lang_String_arrayLjava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264']/class[@name='Debug']/method[@name='trace' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...']]"
		[Register ("trace", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public static unsafe void Trace (string format, params global::Java.Lang.Object[] args)
		{
			if (id_trace_Ljava_lang_String_arrayLjava_lang_Object_ == IntPtr.Zero)
				id_trace_Ljava_lang_String_arrayLjava_lang_Object_ = JNIEnv.GetStaticMethodID (class_ref, "trace", "(Ljava/lang/String;[Ljava/lang/Object;)V");
			// The params array becomes one Java Object[]. For example, Trace("%s %s", a, b) passes
			// the format string plus a 2-element array, in slots 0 and 1 in signature order.
			IntPtr native_format = JNIEnv.NewString (format);
			IntPtr native_args = JNIEnv.NewArray<global::Java.Lang.Object> (args);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_format);
				__args [1] = new JValue (native_args);
				JNIEnv.CallStaticVoidMethod (class_ref, id_trace_Ljava_lang_String_arrayLjava_lang_Object_, __args);
			} finally {
				// The format string reference is always freed. The array is copied back and freed
				// only when args is non-null.
				JNIEnv.DeleteLocalRef (native_format);
				if (args != null) {
					JNIEnv.CopyArray<global::Java.Lang.Object> (native_args, args);
					JNIEnv.DeleteLocalRef (native_args);
				}
			}
		}
	}
}
