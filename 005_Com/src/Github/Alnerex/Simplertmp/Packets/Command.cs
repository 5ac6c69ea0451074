/*
 * Binds the Java Command packet class, a VariableBodyRtmpPacket, so .NET code can construct it,
 * read and set its command name and transaction id, and call its body serialisation members. Each
 * Java method is bridged both ways: the managed member calls into Java through a lazily cached
 * method ID, while a static n_ callback, produced by the Get…Handler method named in its Register
 * attribute, lets calls made from Java reach the managed member, and so any managed override.
 * Calls choose virtual or nonvirtual dispatch by comparing GetType() with ThresholdType, so a
 * managed subclass that calls the base member reaches Command's Java code instead of looping back
 * into its own override.
 */
using System;
using Android.Runtime;

namespace Com.Github.Alnerex.Simplertmp.Packets
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Command']"
	[global::Android.Runtime.Register ("com/github/alnerex/simplertmp/packets/Command", DoNotGenerateAcw=true)]
	public partial class Command : global::Com.Github.Alnerex.Simplertmp.Packets.VariableBodyRtmpPacket {
		/// <summary>
		/// Holds the resolved Java class handle once class_ref has looked it up; declared new to
		/// hide the base class's field of the same name.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// The ref argument lets the lookup store its result in java_class_handle, so the
				// class is resolved once and reused after that.
				return JNIEnv.FindClass ("com/github/alnerex/simplertmp/packets/Command", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the Java class whose implementation nonvirtual calls target when the object is a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every bridged member: an exact match means plain Command, so
		/// an ordinary virtual Java call is enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Command); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer tells whether this wrapper takes
		/// over ownership of that reference.
		/// </summary>
		protected Command (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Command']/constructor[@name='Command' and count(parameter)=1 and parameter[1][@type='com.github.alnerex.simplertmp.packets.RtmpHeader']]"
		[Register (".ctor", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", "")]
		public unsafe Command (global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader header) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached, so no further Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			 unsafe{ JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (header);
				  try {
					// A managed subclass needs its own Java peer type, so creation goes by runtime
					// type and signature string rather than through Command's cached constructor
					// ID.
					if (GetType () != typeof (Command)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", __args),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", __args);
						return;
					}

					// The constructor ID is fetched once and cached; every later Command built
					// this way reuses it.
					if (id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ == IntPtr.Zero)
						id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_, __args);
				} finally {
				}
			}
		}

		static IntPtr id_ctor_Ljava_lang_String_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Command']/constructor[@name='Command' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;I)V", "")]
		public unsafe Command (string commandName, int transactionId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The managed string becomes a Java string local reference, which must outlive the
			// constructor call and is freed in the outer finally.
			IntPtr native_commandName = JNIEnv.NewString (commandName);
			try {
				 unsafe{ JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_commandName);
				// The int goes across as a primitive JNI value, with no reference to release.
				__args [1] = new JValue (transactionId);
				  try {
					// Subclass path again: each of the two creation branches uses the same
					// argument block, so both see identical constructor arguments.
					if (GetType () != typeof (Command)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;I)V", __args),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;I)V", __args);
						return;
					}

					if (id_ctor_Ljava_lang_String_I == IntPtr.Zero)
						id_ctor_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;I)V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_I, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_I, __args);
				} finally {
				}
			}
			} finally {
				// The Java string is released whether or not construction throws, because JNI
				// local references stay held until they are deleted or the native frame ends.
				JNIEnv.DeleteLocalRef (native_commandName);
			}
		}

		static IntPtr id_ctor_Ljava_lang_String_ILcom_github_alnerex_simplertmp_io_ChunkStreamInfo_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Command']/constructor[@name='Command' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='com.github.alnerex.simplertmp.io.ChunkStreamInfo']]"
		[Register (".ctor", "(Ljava/lang/String;ILcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V", "")]
		public unsafe Command (string commandName, int transactionId, global::Com.Github.Alnerex.Simplertmp.IO.ChunkStreamInfo channelInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Same string handling as the two-argument constructor; this local reference is
			// released in the finally block at the end of this constructor.
			IntPtr native_commandName = JNIEnv.NewString (commandName);
			try {
				 unsafe{ JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_commandName);
				__args [1] = new JValue (transactionId);
				// The third slot carries the channelInfo wrapper's Java reference, matching the
				// ChunkStreamInfo parameter in the signature.
				__args [2] = new JValue (channelInfo);
				  try {
					if (GetType () != typeof (Command)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;ILcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V", __args),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;ILcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V", __args);
						return;
					}

					// This three-parameter constructor has its own cached ID, separate from the
					// other constructors' IDs.
					if (id_ctor_Ljava_lang_String_ILcom_github_alnerex_simplertmp_io_ChunkStreamInfo_ == IntPtr.Zero)
						id_ctor_Ljava_lang_String_ILcom_github_alnerex_simplertmp_io_ChunkStreamInfo_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;ILcom/github/alnerex/simplertmp/io/ChunkStreamInfo;)V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_ILcom_github_alnerex_simplertmp_io_ChunkStreamInfo_, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_ILcom_github_alnerex_simplertmp_io_ChunkStreamInfo_, __args);
				} finally {
				}
			}
			} finally {
				JNIEnv.DeleteLocalRef (native_commandName);
			}
		}

		/// <summary>
		/// Caches the delegate so the native-callable wrapper around n_GetCommandName is built once
		/// and not again on each registration.
		/// </summary>
		static Delegate cb_getCommandName;
#pragma warning disable 0169
		/// <summary>
		/// Returned to the runtime when it registers native methods for a managed subclass, so Java
		/// calls to getCommandName can land in managed code.
		/// </summary>
		static Delegate GetGetCommandNameHandler ()
		{
			if (cb_getCommandName == null)
				cb_getCommandName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCommandName);
			return cb_getCommandName;
		}

		/// <summary>
		/// Java-to-managed entry point: finds the managed peer for the Java object without taking
		/// ownership of the reference, reads CommandName, and hands back a new Java string local
		/// reference to the JVM.
		/// </summary>
		static IntPtr n_GetCommandName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.Command __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.Command> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CommandName);
		}
#pragma warning restore 0169

		static Delegate cb_setCommandName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCommandName_Ljava_lang_String_Handler ()
		{
			if (cb_setCommandName_Ljava_lang_String_ == null)
				cb_setCommandName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCommandName_Ljava_lang_String_);
			return cb_setCommandName_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls setCommandName on a managed subclass's peer, sending the value
		/// through the managed CommandName setter.
		/// </summary>
		static void n_SetCommandName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_commandName)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.Command __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.Command> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string is copied into a managed string; DoNotTransfer because the argument
			// reference stays owned by the Java caller.
			string commandName = JNIEnv.GetString (native_commandName, JniHandleOwnership.DoNotTransfer);
			__this.CommandName = commandName;
		}
#pragma warning restore 0169

		static IntPtr id_getCommandName;
		static IntPtr id_setCommandName_Ljava_lang_String_;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Command']/member[@name='commandName']"
		public virtual unsafe string CommandName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Command']/method[@name='getCommandName' and count(parameter)=0]"
			[Register ("getCommandName", "()Ljava/lang/String;", "GetGetCommandNameHandler")]
			get {
				// Lazily caches the getter's method ID on first read.
				if (id_getCommandName == IntPtr.Zero)
					id_getCommandName = JNIEnv.GetMethodID (class_ref, "getCommandName", "()Ljava/lang/String;");
				try {

					// With TransferLocalRef, the Java string returned by the call is freed once it
					// has been copied into a managed string.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCommandName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCommandName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Command']/method[@name='setCommandName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCommandName", "(Ljava/lang/String;)V", "GetSetCommandName_Ljava_lang_String_Handler")]
			set {
				// The setter caches its own method ID, separate from the getter's.
				if (id_setCommandName_Ljava_lang_String_ == IntPtr.Zero)
					id_setCommandName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCommandName", "(Ljava/lang/String;)V");
				// The new value becomes a Java string local reference for the call and is deleted
				// in the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					 unsafe{ JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// Same dispatch rule as the getter: virtual call for plain Command, nonvirtual
					// to Command's Java setter for a managed subclass.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setCommandName_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCommandName", "(Ljava/lang/String;)V"), __args);
				}
				} finally {
					// Frees the temporary Java string even if the Java setter throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getTransactionId;
#pragma warning disable 0169
		static Delegate GetGetTransactionIdHandler ()
		{
			if (cb_getTransactionId == null)
				cb_getTransactionId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTransactionId);
			return cb_getTransactionId;
		}

		/// <summary>
		/// Java-to-managed getter for the transaction id; the int comes back directly, so no
		/// reference needs managing.
		/// </summary>
		static int n_GetTransactionId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.Command __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.Command> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TransactionId;
		}
#pragma warning restore 0169

		static Delegate cb_setTransactionId_I;
#pragma warning disable 0169
		static Delegate GetSetTransactionId_IHandler ()
		{
			if (cb_setTransactionId_I == null)
				cb_setTransactionId_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTransactionId_I);
			return cb_setTransactionId_I;
		}

		/// <summary>
		/// Runs the managed TransactionId setter when Java calls setTransactionId on a managed
		/// subclass's peer.
		/// </summary>
		static void n_SetTransactionId_I (IntPtr jnienv, IntPtr native__this, int transactionId)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.Command __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.Command> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TransactionId = transactionId;
		}
#pragma warning restore 0169

		static IntPtr id_getTransactionId;
		static IntPtr id_setTransactionId_I;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Command']/member[@name='transactionId']"
		public virtual unsafe int TransactionId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Command']/method[@name='getTransactionId' and count(parameter)=0]"
			[Register ("getTransactionId", "()I", "GetGetTransactionIdHandler")]
			get {
				// Fetches the int getter's method ID once and reuses it.
				if (id_getTransactionId == IntPtr.Zero)
					id_getTransactionId = JNIEnv.GetMethodID (class_ref, "getTransactionId", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getTransactionId);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTransactionId", "()I"));
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Command']/method[@name='setTransactionId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTransactionId", "(I)V", "GetSetTransactionId_IHandler")]
			set {
				if (id_setTransactionId_I == IntPtr.Zero)
					id_setTransactionId_I = JNIEnv.GetMethodID (class_ref, "setTransactionId", "(I)V");
				try {
					// A primitive int argument needs no local reference, which is why this setter
					// has nothing to release.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setTransactionId_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTransactionId", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the native-callable wrapper around n_Array so it is built once.
		/// </summary>
		static Delegate cb_array;
#pragma warning disable 0169
		static Delegate GetArrayHandler ()
		{
			if (cb_array == null)
				cb_array = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Array);
			return cb_array;
		}

		/// <summary>
		/// Runs the managed Array override for a Java call, then copies the resulting managed byte
		/// array into a new Java byte array returned to the caller.
		/// </summary>
		static IntPtr n_Array (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.Command __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.Command> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.Array ());
		}
#pragma warning restore 0169

		static IntPtr id_array;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Command']/method[@name='array' and count(parameter)=0]"
		[Register ("array", "()[B", "GetArrayHandler")]
		protected override byte[] Array ()
		{
			// The array method ID is cached on first call; Array is protected, so only subclasses
			// and the callback above use it.
			if (id_array == IntPtr.Zero)
				id_array = JNIEnv.GetMethodID (class_ref, "array", "()[B");
			try {

				// GetArray copies the returned Java byte[] into a managed byte[], and
				// TransferLocalRef frees the Java array reference afterwards.
				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_array), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "array", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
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
		/// Called from Java with an InputStream; the stream is wrapped as a .NET Stream without
		/// taking ownership, then passed to the managed ReadBody.
		/// </summary>
		static void n_ReadBody_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native__in)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.Command __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.Command> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream @in = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native__in, JniHandleOwnership.DoNotTransfer);
			__this.ReadBody (@in);
		}
#pragma warning restore 0169

		static IntPtr id_readBody_Ljava_io_InputStream_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Command']/method[@name='readBody' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("readBody", "(Ljava/io/InputStream;)V", "GetReadBody_Ljava_io_InputStream_Handler")]
		public override unsafe void ReadBody (global::System.IO.Stream @in)
		{
			// Caches the readBody method ID on first use.
			if (id_readBody_Ljava_io_InputStream_ == IntPtr.Zero)
				id_readBody_Ljava_io_InputStream_ = JNIEnv.GetMethodID (class_ref, "readBody", "(Ljava/io/InputStream;)V");
			// Adapts the .NET stream into a Java InputStream local reference so the Java readBody
			// can read from it; the reference is deleted in the finally block.
			IntPtr native__in = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@in);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native__in);
				// Java's readBody reads from the adapted stream, so the .NET stream's position
				// moves by however much the Java code reads.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_readBody_Ljava_io_InputStream_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readBody", "(Ljava/io/InputStream;)V"), __args);
			} finally {
				// Frees the adapter's Java reference even if reading throws.
				JNIEnv.DeleteLocalRef (native__in);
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

		/// <summary>
		/// Java-to-managed bridge for size: returns whatever the managed Size override reports.
		/// </summary>
		static int n_Size (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.Command __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.Command> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Size ();
		}
#pragma warning restore 0169

		static IntPtr id_size;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Command']/method[@name='size' and count(parameter)=0]"
		[Register ("size", "()I", "GetSizeHandler")]
		protected override int Size ()
		{
			// The size method ID is cached once; the result is the int returned by Java's size().
			if (id_size == IntPtr.Zero)
				id_size = JNIEnv.GetMethodID (class_ref, "size", "()I");
			try {

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_size);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "size", "()I"));
			} finally {
			}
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
		/// Wraps the Java OutputStream argument as a .NET Stream, without taking ownership, so a
		/// managed WriteBody override can write into it.
		/// </summary>
		static void n_WriteBody_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native__out)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.Command __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.Command> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream @out = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native__out, JniHandleOwnership.DoNotTransfer);
			__this.WriteBody (@out);
		}
#pragma warning restore 0169

		static IntPtr id_writeBody_Ljava_io_OutputStream_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='Command']/method[@name='writeBody' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("writeBody", "(Ljava/io/OutputStream;)V", "GetWriteBody_Ljava_io_OutputStream_Handler")]
		protected override unsafe void WriteBody (global::System.IO.Stream @out)
		{
			// Caches the writeBody method ID on first call.
			if (id_writeBody_Ljava_io_OutputStream_ == IntPtr.Zero)
				id_writeBody_Ljava_io_OutputStream_ = JNIEnv.GetMethodID (class_ref, "writeBody", "(Ljava/io/OutputStream;)V");
			// Adapts the .NET output stream into a Java OutputStream local reference so the Java
			// writeBody can write to it.
			IntPtr native__out = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (@out);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native__out);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_writeBody_Ljava_io_OutputStream_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeBody", "(Ljava/io/OutputStream;)V"), __args);
			} finally {
				// Releases the Java stream reference even if writing throws.
				JNIEnv.DeleteLocalRef (native__out);
			}
		}

	}
}
