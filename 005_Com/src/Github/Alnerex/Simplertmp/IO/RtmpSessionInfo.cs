/*
 * Exposes the Java RtmpSessionInfo object to managed code by forwarding each member over JNI to
 * the Java object behind Handle. The values set and read (chunk sizes, acknowledgement window
 * size, command names stored and taken by transaction id, chunk stream info) are held by that Java
 * object. The wrapper itself keeps only static JNI class and method handles and callback
 * delegates. Each member looks up its JNI method ID once and caches it. It then calls Java
 * virtually when the instance is exactly RtmpSessionInfo, and nonvirtually against ThresholdClass
 * for a managed subclass. The static n_ callbacks let Java calls reach managed overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Alnerex.Simplertmp.IO
{
	[Register ("com/github/alnerex/simplertmp/io/RtmpSessionInfo", DoNotGenerateAcw=true)]
	public class RtmpSessionInfo : global::Java.Lang.Object {
		/// <summary>
		/// Cache for the Java class reference, filled by FindClass on the first read of class_ref;
		/// `new` hides the base class's field so this type keeps its own class handle.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup below depends on this reference; FindClass only searches by JNI
		/// name while java_class_handle is still zero.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/alnerex/simplertmp/io/RtmpSessionInfo", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where this class's own Java implementation lives;
		/// members compare GetType() with ThresholdType to pick virtual or nonvirtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RtmpSessionInfo); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer says whether this wrapper takes
		/// over that reference or leaves it with the caller.
		/// </summary>
		protected RtmpSessionInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.io']/class[@name='RtmpSessionInfo']/constructor[@name='RtmpSessionInfo' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RtmpSessionInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, and creating another would
			// give one wrapper two Java objects.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs a Java object of its own Java type so that its overrides
			// can be reached, so the instance is created from GetType() rather than class_ref.
			if (GetType () != typeof (RtmpSessionInfo)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// Allocation and the Java "()V" constructor run in two steps, so SetHandle has
				// already tied the wrapper to the object before the constructor runs.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// IntPtr.Zero means the ID is not looked up yet; after the first call the ID is
			// reused.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef hands the local reference from StartCreateInstance to this wrapper,
			// which then releases it.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static Delegate cb_getAcknowledgementWindowSize;
		#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on AcknowledgementWindowSize names this method. The delegate is
		/// stored in a static field so it stays alive while Java holds the native entry point.
		/// </summary>
		static Delegate GetGetAcknowledgementWindowSizeHandler ()
		{
			if (cb_getAcknowledgementWindowSize == null)
				cb_getAcknowledgementWindowSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAcknowledgementWindowSize);
			return cb_getAcknowledgementWindowSize;
		}

		/// <summary>
		/// Java calls arrive here. The wrapper is looked up with DoNotTransfer because the caller
		/// still owns native__this. The property is then read, so a subclass override answers.
		/// </summary>
		static int n_GetAcknowledgementWindowSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.IO.RtmpSessionInfo __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.IO.RtmpSessionInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AcknowledgementWindowSize;
		}
		#pragma warning restore 0169

		static IntPtr id_getAcknowledgementWindowSize;
		/// <summary>
		/// Only a getter is exposed. The value is changed through SetAcknowledgmentWindowSize, a
		/// plain method whose name is spelled without the second "e".
		/// </summary>
		public virtual unsafe int AcknowledgementWindowSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.io']/class[@name='RtmpSessionInfo']/method[@name='getAcknowledgementWindowSize' and count(parameter)=0]"
			[Register ("getAcknowledgementWindowSize", "()I", "GetGetAcknowledgementWindowSizeHandler")]
			get {
				if (id_getAcknowledgementWindowSize == IntPtr.Zero)
					id_getAcknowledgementWindowSize = JNIEnv.GetMethodID (class_ref, "getAcknowledgementWindowSize", "()I");
				// A subclass goes through CallNonvirtualIntMethod so the RtmpSessionInfo Java
				// getter runs; virtual dispatch would send a base call from an override straight
				// back into that override. This branch looks up its method ID again on every call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getAcknowledgementWindowSize);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAcknowledgementWindowSize", "()I"));
			}
		}

		static Delegate cb_getRxChunkSize;
		#pragma warning disable 0169
		static Delegate GetGetRxChunkSizeHandler ()
		{
			if (cb_getRxChunkSize == null)
				cb_getRxChunkSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRxChunkSize);
			return cb_getRxChunkSize;
		}

		static int n_GetRxChunkSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.IO.RtmpSessionInfo __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.IO.RtmpSessionInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RxChunkSize;
		}

		static Delegate cb_setRxChunkSize_I;
		static Delegate GetSetRxChunkSize_IHandler ()
		{
			if (cb_setRxChunkSize_I == null)
				cb_setRxChunkSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRxChunkSize_I);
			return cb_setRxChunkSize_I;
		}

		/// <summary>
		/// The int from Java goes through the property setter, so an overridden RxChunkSize setter
		/// also runs for calls made from Java.
		/// </summary>
		static void n_SetRxChunkSize_I (IntPtr jnienv, IntPtr native__this, int chunkSize)
		{
			global::Com.Github.Alnerex.Simplertmp.IO.RtmpSessionInfo __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.IO.RtmpSessionInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RxChunkSize = chunkSize;
		}
		#pragma warning restore 0169

		static IntPtr id_getRxChunkSize;
		static IntPtr id_setRxChunkSize_I;
		/// <summary>
		/// Joins getRxChunkSize and setRxChunkSize into one property; each accessor has its own
		/// cached method ID and callback delegate.
		/// </summary>
		public virtual unsafe int RxChunkSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.io']/class[@name='RtmpSessionInfo']/method[@name='getRxChunkSize' and count(parameter)=0]"
			[Register ("getRxChunkSize", "()I", "GetGetRxChunkSizeHandler")]
			get {
				if (id_getRxChunkSize == IntPtr.Zero)
					id_getRxChunkSize = JNIEnv.GetMethodID (class_ref, "getRxChunkSize", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getRxChunkSize);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRxChunkSize", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.io']/class[@name='RtmpSessionInfo']/method[@name='setRxChunkSize' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setRxChunkSize", "(I)V", "GetSetRxChunkSize_IHandler")]
			set {
				if (id_setRxChunkSize_I == IntPtr.Zero)
					id_setRxChunkSize_I = JNIEnv.GetMethodID (class_ref, "setRxChunkSize", "(I)V");
				// The one-slot argument buffer is on the stack and is used only for the duration
				// of this call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Dispatch follows the same exact-type test as the getter, so a subclass reaches
				// the RtmpSessionInfo Java setter.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setRxChunkSize_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRxChunkSize", "(I)V"), __args);
			}
		}

		static Delegate cb_getTxChunkSize;
		#pragma warning disable 0169
		static Delegate GetGetTxChunkSizeHandler ()
		{
			if (cb_getTxChunkSize == null)
				cb_getTxChunkSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTxChunkSize);
			return cb_getTxChunkSize;
		}

		static int n_GetTxChunkSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.IO.RtmpSessionInfo __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.IO.RtmpSessionInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TxChunkSize;
		}

		static Delegate cb_setTxChunkSize_I;
		static Delegate GetSetTxChunkSize_IHandler ()
		{
			if (cb_setTxChunkSize_I == null)
				cb_setTxChunkSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTxChunkSize_I);
			return cb_setTxChunkSize_I;
		}

		static void n_SetTxChunkSize_I (IntPtr jnienv, IntPtr native__this, int chunkSize)
		{
			global::Com.Github.Alnerex.Simplertmp.IO.RtmpSessionInfo __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.IO.RtmpSessionInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TxChunkSize = chunkSize;
		}
		#pragma warning restore 0169

		static IntPtr id_getTxChunkSize;
		static IntPtr id_setTxChunkSize_I;
		/// <summary>
		/// Built the same way as RxChunkSize, but over the Java getTxChunkSize and setTxChunkSize
		/// methods.
		/// </summary>
		public virtual unsafe int TxChunkSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.io']/class[@name='RtmpSessionInfo']/method[@name='getTxChunkSize' and count(parameter)=0]"
			[Register ("getTxChunkSize", "()I", "GetGetTxChunkSizeHandler")]
			get {
				if (id_getTxChunkSize == IntPtr.Zero)
					id_getTxChunkSize = JNIEnv.GetMethodID (class_ref, "getTxChunkSize", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getTxChunkSize);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTxChunkSize", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.io']/class[@name='RtmpSessionInfo']/method[@name='setTxChunkSize' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTxChunkSize", "(I)V", "GetSetTxChunkSize_IHandler")]
			set {
				if (id_setTxChunkSize_I == IntPtr.Zero)
					id_setTxChunkSize_I = JNIEnv.GetMethodID (class_ref, "setTxChunkSize", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setTxChunkSize_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTxChunkSize", "(I)V"), __args);
			}
		}

		static Delegate cb_addInvokedCommand_ILjava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetAddInvokedCommand_ILjava_lang_String_Handler ()
		{
			if (cb_addInvokedCommand_ILjava_lang_String_ == null)
				cb_addInvokedCommand_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_AddInvokedCommand_ILjava_lang_String_);
			return cb_addInvokedCommand_ILjava_lang_String_;
		}

		/// <summary>
		/// The incoming Java string is read with DoNotTransfer because the Java caller owns it. The
		/// managed result becomes a new local Java string that is returned to Java.
		/// </summary>
		static IntPtr n_AddInvokedCommand_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int transactionId, IntPtr native_commandName)
		{
			global::Com.Github.Alnerex.Simplertmp.IO.RtmpSessionInfo __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.IO.RtmpSessionInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string commandName = JNIEnv.GetString (native_commandName, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.AddInvokedCommand (transactionId, commandName));
			return __ret;
		}
		#pragma warning restore 0169

		static IntPtr id_addInvokedCommand_ILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.io']/class[@name='RtmpSessionInfo']/method[@name='addInvokedCommand' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("addInvokedCommand", "(ILjava/lang/String;)Ljava/lang/String;", "GetAddInvokedCommand_ILjava_lang_String_Handler")]
		public virtual unsafe string AddInvokedCommand (int transactionId, string commandName)
		{
			// Sends transactionId and commandName to Java addInvokedCommand and converts the
			// String it returns into a managed string.
			if (id_addInvokedCommand_ILjava_lang_String_ == IntPtr.Zero)
				id_addInvokedCommand_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addInvokedCommand", "(ILjava/lang/String;)Ljava/lang/String;");
			// NewString creates a local Java string owned by this method. The finally block
			// deletes it whether the call returns or throws.
			IntPtr native_commandName = JNIEnv.NewString (commandName);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (transactionId);
				__args [1] = new JValue (native_commandName);
				string __ret;
				// Taking the returned string with TransferLocalRef frees its local reference once
				// it is converted. Dispatch uses the same exact-type rule as the properties.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_addInvokedCommand_ILjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addInvokedCommand", "(ILjava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_commandName);
			}
		}

		/// <summary>
		/// AddToWindowBytesRead is not virtual and has an empty handler name, so managed subclasses
		/// cannot override it. It always uses virtual CallVoidMethod without the ThresholdType
		/// check.
		/// </summary>
		static IntPtr id_addToWindowBytesRead_ILcom_github_alnerex_simplertmp_packets_RtmpPacket_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.io']/class[@name='RtmpSessionInfo']/method[@name='addToWindowBytesRead' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.github.alnerex.simplertmp.packets.RtmpPacket']]"
		[Register ("addToWindowBytesRead", "(ILcom/github/alnerex/simplertmp/packets/RtmpPacket;)V", "")]
		public unsafe void AddToWindowBytesRead (int numBytes, global::Com.Github.Alnerex.Simplertmp.Packets.RtmpPacket packet)
		{
			if (id_addToWindowBytesRead_ILcom_github_alnerex_simplertmp_packets_RtmpPacket_ == IntPtr.Zero)
				id_addToWindowBytesRead_ILcom_github_alnerex_simplertmp_packets_RtmpPacket_ = JNIEnv.GetMethodID (class_ref, "addToWindowBytesRead", "(ILcom/github/alnerex/simplertmp/packets/RtmpPacket;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (numBytes);
			// The packet is passed as its Java handle, so Java gets the same object the managed
			// wrapper refers to.
			__args [1] = new JValue (packet);
			JNIEnv.CallVoidMethod  (Handle, id_addToWindowBytesRead_ILcom_github_alnerex_simplertmp_packets_RtmpPacket_, __args);
		}

		static Delegate cb_getChunkStreamInfo_I;
		#pragma warning disable 0169
		static Delegate GetGetChunkStreamInfo_IHandler ()
		{
			if (cb_getChunkStreamInfo_I == null)
				cb_getChunkStreamInfo_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetChunkStreamInfo_I);
			return cb_getChunkStreamInfo_I;
		}

		/// <summary>
		/// ToLocalJniHandle turns the managed ChunkStreamInfo result into a local reference for the
		/// Java caller.
		/// </summary>
		static IntPtr n_GetChunkStreamInfo_I (IntPtr jnienv, IntPtr native__this, int chunkStreamId)
		{
			global::Com.Github.Alnerex.Simplertmp.IO.RtmpSessionInfo __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.IO.RtmpSessionInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetChunkStreamInfo (chunkStreamId));
		}
		#pragma warning restore 0169

		static IntPtr id_getChunkStreamInfo_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.io']/class[@name='RtmpSessionInfo']/method[@name='getChunkStreamInfo' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getChunkStreamInfo", "(I)Lcom/github/alnerex/simplertmp/io/ChunkStreamInfo;", "GetGetChunkStreamInfo_IHandler")]
		public virtual unsafe global::Com.Github.Alnerex.Simplertmp.IO.ChunkStreamInfo GetChunkStreamInfo (int chunkStreamId)
		{
			if (id_getChunkStreamInfo_I == IntPtr.Zero)
				id_getChunkStreamInfo_I = JNIEnv.GetMethodID (class_ref, "getChunkStreamInfo", "(I)Lcom/github/alnerex/simplertmp/io/ChunkStreamInfo;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (chunkStreamId);
			// GetObject with TransferLocalRef wraps the returned reference as ChunkStreamInfo and
			// takes over its local reference.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.IO.ChunkStreamInfo> (JNIEnv.CallObjectMethod  (Handle, id_getChunkStreamInfo_I, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.IO.ChunkStreamInfo> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChunkStreamInfo", "(I)Lcom/github/alnerex/simplertmp/io/ChunkStreamInfo;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_setAcknowledgmentWindowSize_I;
		#pragma warning disable 0169
		static Delegate GetSetAcknowledgmentWindowSize_IHandler ()
		{
			if (cb_setAcknowledgmentWindowSize_I == null)
				cb_setAcknowledgmentWindowSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAcknowledgmentWindowSize_I);
			return cb_setAcknowledgmentWindowSize_I;
		}

		/// <summary>
		/// Calls from Java go through the virtual SetAcknowledgmentWindowSize, so a managed
		/// override handles them.
		/// </summary>
		static void n_SetAcknowledgmentWindowSize_I (IntPtr jnienv, IntPtr native__this, int acknowledgementWindowSize)
		{
			global::Com.Github.Alnerex.Simplertmp.IO.RtmpSessionInfo __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.IO.RtmpSessionInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAcknowledgmentWindowSize (acknowledgementWindowSize);
		}
		#pragma warning restore 0169

		static IntPtr id_setAcknowledgmentWindowSize_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.io']/class[@name='RtmpSessionInfo']/method[@name='setAcknowledgmentWindowSize' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setAcknowledgmentWindowSize", "(I)V", "GetSetAcknowledgmentWindowSize_IHandler")]
		public virtual unsafe void SetAcknowledgmentWindowSize (int acknowledgementWindowSize)
		{
			if (id_setAcknowledgmentWindowSize_I == IntPtr.Zero)
				id_setAcknowledgmentWindowSize_I = JNIEnv.GetMethodID (class_ref, "setAcknowledgmentWindowSize", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (acknowledgementWindowSize);
			// A subclass reaches the RtmpSessionInfo Java implementation through the nonvirtual
			// call, which avoids looping back into its override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAcknowledgmentWindowSize_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAcknowledgmentWindowSize", "(I)V"), __args);
		}

		static Delegate cb_takeInvokedCommand_I;
		#pragma warning disable 0169
		static Delegate GetTakeInvokedCommand_IHandler ()
		{
			if (cb_takeInvokedCommand_I == null)
				cb_takeInvokedCommand_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_TakeInvokedCommand_I);
			return cb_takeInvokedCommand_I;
		}

		/// <summary>
		/// The managed result is converted to a new local Java string that is handed back to the
		/// Java caller.
		/// </summary>
		static IntPtr n_TakeInvokedCommand_I (IntPtr jnienv, IntPtr native__this, int transactionId)
		{
			global::Com.Github.Alnerex.Simplertmp.IO.RtmpSessionInfo __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.IO.RtmpSessionInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TakeInvokedCommand (transactionId));
		}
		#pragma warning restore 0169

		static IntPtr id_takeInvokedCommand_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.io']/class[@name='RtmpSessionInfo']/method[@name='takeInvokedCommand' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("takeInvokedCommand", "(I)Ljava/lang/String;", "GetTakeInvokedCommand_IHandler")]
		public virtual unsafe string TakeInvokedCommand (int transactionId)
		{
			if (id_takeInvokedCommand_I == IntPtr.Zero)
				id_takeInvokedCommand_I = JNIEnv.GetMethodID (class_ref, "takeInvokedCommand", "(I)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (transactionId);
			// Uses the same conversion as AddInvokedCommand, but transactionId is a plain int, so
			// there is no argument reference to delete afterwards.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_takeInvokedCommand_I, __args), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "takeInvokedCommand", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
		}

	}
}
