/*
 * Exposes a Java class to .NET through JNI. Each constructor, property and method forwards to the
 * matching Java member, looked up by name and JNI signature, and caches the field or method ID in
 * a static the first time it is needed. class_ref resolves and caches the Java class handle that
 * every lookup starts from. Each overridable member is paired with a static n_ callback and a
 * Get…Handler that builds and caches a delegate, so Java can call into a managed override. Calls
 * dispatch virtually when the runtime type is exactly IsoFile and nonvirtually on ThresholdClass
 * otherwise.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso {
	[global::Android.Runtime.Register ("com/coremedia/iso/IsoFile", DoNotGenerateAcw=true)]
	public class IsoFile : Com.Googlecode.Mp4parser.AbstractContainerBox, global::Java.IO.ICloseable {
		/// <summary>
		/// JNI field ID of the Java boxParser field. It stays zero until BoxParser is first read or
		/// written, and after that the getter and setter share it.
		/// </summary>
		static IntPtr boxParser_jfieldId;

		[global::Android.Runtime.Register ("boxParser")]
		protected IBoxParser BoxParser {
			get {
				if (boxParser_jfieldId == IntPtr.Zero)
					boxParser_jfieldId = JNIEnv.GetFieldID (class_ref, "boxParser", "Lcom/coremedia/iso/BoxParser;");
				// TransferLocalRef hands the local reference returned by GetObjectField to the
				// wrapper, so this getter does not delete it.
				return global::Java.Lang.Object.GetObject<IBoxParser> (JNIEnv.GetObjectField (Handle, boxParser_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (boxParser_jfieldId == IntPtr.Zero)
					boxParser_jfieldId = JNIEnv.GetFieldID (class_ref, "boxParser", "Lcom/coremedia/iso/BoxParser;");
				// Creates a local reference for the value only for the duration of the SetField
				// call.
				IntPtr value_ptr = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, boxParser_jfieldId, value_ptr);
				} finally {
					// The Java field keeps its own reference to the object once it is set, so the
					// local reference is deleted in finally even when SetField throws.
					JNIEnv.DeleteLocalRef (value_ptr);
				}
			}
		}

		/// <summary>
		/// Cached global handle for the Java class, filled in by FindClass through the ref argument
		/// on first use of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/IsoFile", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let members tell whether they run on exactly IsoFile or
		/// on a managed subclass, which picks virtual or nonvirtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IsoFile); }
		}

		/// <summary>
		/// Wraps an existing Java object, and transfer says whether this wrapper takes over the
		/// passed reference.
		/// </summary>
		protected IsoFile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public IsoFile () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a Java object is already attached, no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass must create an instance of its own Java type, found from
			// GetType() and the signature, so that Java-side calls reach its overrides. Plain
			// IsoFile uses the cached constructor ID instead.
			if (GetType () != typeof (IsoFile)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The constructor ID is looked up once and reused by every later new IsoFile().
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_ctor_Ljava_io_File_;
		[global::Android.Runtime.Register (".ctor", "(Ljava/io/File;)V", "")]
		public unsafe IsoFile (global::Java.IO.File f) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The argument array lives on the stack and is used only synchronously within this
			// constructor, so both creation paths can read it.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (f);
			if (GetType () != typeof (IsoFile)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Ljava/io/File;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/io/File;)V", __args);
				return;
			}

			if (id_ctor_Ljava_io_File_ == IntPtr.Zero)
				id_ctor_Ljava_io_File_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/io/File;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_io_File_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_io_File_, __args);
		}

		static IntPtr id_ctor_Ljava_nio_channels_ReadableByteChannel_;
		[global::Android.Runtime.Register (".ctor", "(Ljava/nio/channels/ReadableByteChannel;)V", "")]
		public unsafe IsoFile (global::Java.Nio.Channels.IReadableByteChannel byteChannel) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The channel is packed as the single argument for both creation paths.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (byteChannel);
			if (GetType () != typeof (IsoFile)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Ljava/nio/channels/ReadableByteChannel;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/nio/channels/ReadableByteChannel;)V", __args);
				return;
			}

			if (id_ctor_Ljava_nio_channels_ReadableByteChannel_ == IntPtr.Zero)
				id_ctor_Ljava_nio_channels_ReadableByteChannel_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/nio/channels/ReadableByteChannel;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_nio_channels_ReadableByteChannel_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_nio_channels_ReadableByteChannel_, __args);
		}

		static IntPtr id_ctor_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_BoxParser_;
		[global::Android.Runtime.Register (".ctor", "(Ljava/nio/channels/ReadableByteChannel;Lcom/coremedia/iso/BoxParser;)V", "")]
		public unsafe IsoFile (global::Java.Nio.Channels.IReadableByteChannel byteChannel, IBoxParser boxParser) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The two JValues must follow the order of the Java signature, channel first and then
			// parser.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (byteChannel);
			__args [1] = new JValue (boxParser);
			if (GetType () != typeof (IsoFile)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Ljava/nio/channels/ReadableByteChannel;Lcom/coremedia/iso/BoxParser;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/nio/channels/ReadableByteChannel;Lcom/coremedia/iso/BoxParser;)V", __args);
				return;
			}

			if (id_ctor_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_BoxParser_ == IntPtr.Zero)
				id_ctor_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_BoxParser_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/nio/channels/ReadableByteChannel;Lcom/coremedia/iso/BoxParser;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_BoxParser_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_BoxParser_, __args);
		}

		/// <summary>
		/// Cached delegate that Java invokes when getMovieBox is called on a managed subclass. It
		/// is built once by GetGetMovieBoxHandler.
		/// </summary>
		static Delegate cb_getMovieBox;
#pragma warning disable 0169
		static Delegate GetGetMovieBoxHandler ()
		{
			if (cb_getMovieBox == null)
				cb_getMovieBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMovieBox);
			return cb_getMovieBox;
		}

		/// <summary>
		/// Finds the managed peer without taking ownership of the caller's reference and reads
		/// MovieBox, which may be a subclass override. The result goes back to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetMovieBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.IsoFile __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IsoFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MovieBox);
		}
#pragma warning restore 0169

		static IntPtr id_getMovieBox;
		public virtual global::Com.Coremedia.Iso.Boxes.MovieBox MovieBox {
			[global::Android.Runtime.Register ("getMovieBox", "()Lcom/coremedia/iso/boxes/MovieBox;", "GetGetMovieBoxHandler")]
			get {
				if (id_getMovieBox == IntPtr.Zero)
					id_getMovieBox = JNIEnv.GetMethodID (class_ref, "getMovieBox", "()Lcom/coremedia/iso/boxes/MovieBox;");
				// Exactly IsoFile takes the virtual call. A subclass takes a nonvirtual call on
				// the Java class, so an override calling base.MovieBox does not bounce back into
				// itself. That path looks up its method ID on every call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MovieBox> (JNIEnv.CallObjectMethod  (Handle, id_getMovieBox), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MovieBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMovieBox", "()Lcom/coremedia/iso/boxes/MovieBox;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_bytesToFourCC_arrayB;
		[global::Android.Runtime.Register ("bytesToFourCC", "([B)Ljava/lang/String;", "")]
		public static unsafe string BytesToFourCC (byte[] type)
		{
			if (id_bytesToFourCC_arrayB == IntPtr.Zero)
				id_bytesToFourCC_arrayB = JNIEnv.GetStaticMethodID (class_ref, "bytesToFourCC", "([B)Ljava/lang/String;");
			// Copies the managed bytes into a new Java byte array, since JNI cannot pass a managed
			// array directly.
			IntPtr native_type = JNIEnv.NewArray (type);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_type);
				// The returned Java string is converted to a .NET string, and its local reference
				// is released by TransferLocalRef.
				string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_bytesToFourCC_arrayB, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// For a non-null array, any bytes the Java method changed are copied back into the
				// caller's array before the Java copy is freed. This step is skipped when type is
				// null.
				if (type != null) {
					JNIEnv.CopyArray (native_type, type);
					JNIEnv.DeleteLocalRef (native_type);
				}
			}
		}

		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Entry point from Java. It routes close() to the managed Close, so a subclass override
		/// runs.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.IsoFile __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IsoFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		static IntPtr id_close;
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public virtual void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			// The same dispatch rule applies as for MovieBox, which keeps a base.Close() call from
			// a subclass from recursing.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_close);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
		}

		static Delegate cb_createBoxParser;
#pragma warning disable 0169
		static Delegate GetCreateBoxParserHandler ()
		{
			if (cb_createBoxParser == null)
				cb_createBoxParser = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateBoxParser);
			return cb_createBoxParser;
		}

		/// <summary>
		/// Lets Java obtain the parser from a managed override of CreateBoxParser and returns it as
		/// a new local reference.
		/// </summary>
		static IntPtr n_CreateBoxParser (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.IsoFile __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IsoFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateBoxParser ());
		}
#pragma warning restore 0169

		static IntPtr id_createBoxParser;
		[global::Android.Runtime.Register ("createBoxParser", "()Lcom/coremedia/iso/BoxParser;", "GetCreateBoxParserHandler")]
		protected virtual IBoxParser CreateBoxParser ()
		{
			if (id_createBoxParser == IntPtr.Zero)
				id_createBoxParser = JNIEnv.GetMethodID (class_ref, "createBoxParser", "()Lcom/coremedia/iso/BoxParser;");
			// A subclass reaches the Java implementation through a nonvirtual call, with the
			// method ID fetched fresh each time.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser> (JNIEnv.CallObjectMethod  (Handle, id_createBoxParser), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createBoxParser", "()Lcom/coremedia/iso/BoxParser;")), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_fourCCtoBytes_Ljava_lang_String_;
		[global::Android.Runtime.Register ("fourCCtoBytes", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[] FourCCtoBytes (string fourCC)
		{
			if (id_fourCCtoBytes_Ljava_lang_String_ == IntPtr.Zero)
				id_fourCCtoBytes_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "fourCCtoBytes", "(Ljava/lang/String;)[B");
			// The .NET string becomes a Java string local reference that must stay alive until the
			// static call returns.
			IntPtr native_fourCC = JNIEnv.NewString (fourCC);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_fourCC);
				// GetArray copies the returned Java byte[] into a new managed array and takes
				// ownership of the returned local reference.
				byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_fourCCtoBytes_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
				return __ret;
			} finally {
				// Only the argument string is freed here, because the result's reference was
				// already consumed by TransferLocalRef.
				JNIEnv.DeleteLocalRef (native_fourCC);
			}
		}

		static Delegate cb_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_AbstractBoxParser_;
#pragma warning disable 0169
		static Delegate GetParse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_AbstractBoxParser_Handler ()
		{
			if (cb_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_AbstractBoxParser_ == null)
				cb_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_AbstractBoxParser_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, long, IntPtr>) n_Parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_AbstractBoxParser_);
			return cb_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_AbstractBoxParser_;
		}

		/// <summary>
		/// Java owns every incoming reference for the length of this call, so each argument is
		/// wrapped with DoNotTransfer. contentSize arrives as a plain long, matching J in the
		/// signature.
		/// </summary>
		static void n_Parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_AbstractBoxParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inFC, IntPtr native_header, long contentSize, IntPtr native_abstractBoxParser)
		{
			global::Com.Coremedia.Iso.IsoFile __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IsoFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.Channels.IReadableByteChannel inFC = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IReadableByteChannel> (native_inFC, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer header = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_header, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.AbstractBoxParser abstractBoxParser = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.AbstractBoxParser> (native_abstractBoxParser, JniHandleOwnership.DoNotTransfer);
			__this.Parse (inFC, header, contentSize, abstractBoxParser);
		}
#pragma warning restore 0169

		static IntPtr id_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_AbstractBoxParser_;
		[global::Android.Runtime.Register ("parse", "(Ljava/nio/channels/ReadableByteChannel;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/AbstractBoxParser;)V", "GetParse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_AbstractBoxParser_Handler")]
		public virtual unsafe void Parse (global::Java.Nio.Channels.IReadableByteChannel inFC, global::Java.Nio.ByteBuffer header, long contentSize, global::Com.Coremedia.Iso.AbstractBoxParser abstractBoxParser)
		{
			if (id_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_AbstractBoxParser_ == IntPtr.Zero)
				id_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_AbstractBoxParser_ = JNIEnv.GetMethodID (class_ref, "parse", "(Ljava/nio/channels/ReadableByteChannel;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/AbstractBoxParser;)V");
			// The four JValues follow the Java signature order: channel, header buffer, content
			// size as a long, and parser.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (inFC);
			__args [1] = new JValue (header);
			__args [2] = new JValue (contentSize);
			__args [3] = new JValue (abstractBoxParser);
			// Same dispatch rule as the other members. A subclass override that calls base.Parse
			// reaches the Java method instead of its own callback.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_parse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_AbstractBoxParser_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parse", "(Ljava/nio/channels/ReadableByteChannel;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/AbstractBoxParser;)V"), __args);
		}

	}
}
