/*
 * Exposes a Java RTMP packet class, whose body is a list of AMF data items, to managed code
 * through JNI. Each managed member looks up and caches a Java method ID on first use, then
 * forwards its arguments to Java. Each n_ callback works in the other direction: Java calls it
 * through the delegate its Get...Handler returns, and it resolves the managed peer and runs the
 * managed member, which may be an override. The invoker subclass covers Java objects whose
 * concrete type has no managed class and forwards the abstract members to Java.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Alnerex.Simplertmp.Packets {
	[global::Android.Runtime.Register ("com/github/alnerex/simplertmp/packets/VariableBodyRtmpPacket", DoNotGenerateAcw=true)]
	public abstract class VariableBodyRtmpPacket : global::Com.Github.Alnerex.Simplertmp.Packets.RtmpPacket {
		/// <summary>
		/// Cached Java class reference, filled by FindClass on first access; declared new so this
		/// class keeps its own handle apart from the base class's.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Looks up the Java class once and reuses java_class_handle afterwards; every method ID
		/// below is resolved against this class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/alnerex/simplertmp/packets/VariableBodyRtmpPacket", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class used as the target of nonvirtual calls when a managed subclass is the runtime
		/// type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each forwarding member to choose between a virtual and a
		/// nonvirtual Java call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (VariableBodyRtmpPacket); }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer states whether this
		/// wrapper takes over the given reference.
		/// </summary>
		protected VariableBodyRtmpPacket (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached constructor method ID, zero until the first instance of exactly this type is
		/// created.
		/// </summary>
		static IntPtr id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='VariableBodyRtmpPacket']/constructor[@name='VariableBodyRtmpPacket' and count(parameter)=1 and parameter[1][@type='com.github.alnerex.simplertmp.packets.RtmpHeader']]"
		[Register (".ctor", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", "")]
		public unsafe VariableBodyRtmpPacket (global::Com.Github.Alnerex.Simplertmp.Packets.RtmpHeader? header) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this instance, so creating
			// a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The single constructor argument is marshalled into a stack buffer that both creation
			// paths below share.
			var __args = stackalloc JValue [1];
			__args [0] = new JValue (header);
			// For a managed subclass, the Java object is created from the Java type mapped to that
			// subclass, found by signature, so that Java's overridable calls reach the subclass's
			// overrides.
			if (GetType () != typeof (VariableBodyRtmpPacket)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// Creation is split into allocate and construct so the managed peer is bound
				// before the Java constructor runs, letting virtual calls made during construction
				// find it.
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V", __args);
				return;
			}

			// Method IDs stay valid while the class is loaded, so the lookup runs only once.
			if (id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ == IntPtr.Zero)
				id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/github/alnerex/simplertmp/packets/RtmpHeader;)V");
			// TransferLocalRef lets SetHandle take over the local reference returned by
			// StartCreateInstance.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_github_alnerex_simplertmp_packets_RtmpHeader_, __args);
		}

		/// <summary>
		/// Cached delegate that Java's native getData entry points to; it is created once and kept
		/// in a static so it stays alive.
		/// </summary>
		static Delegate cb_getData;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Data; the runtime calls it when binding a Java
		/// subclass's native methods, and it builds the delegate only on first request.
		/// </summary>
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr>) n_GetData);
			return cb_getData;
		}

		/// <summary>
		/// Called from Java: it resolves the managed peer without taking ownership of Java's
		/// reference, reads Data, which may be overridden, and converts the list into a new local
		/// JNI handle returned to Java.
		/// </summary>
		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.VariableBodyRtmpPacket __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.VariableBodyRtmpPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JavaList<global::Com.Github.Alnerex.Simplertmp.Amf.IAmfData>.ToLocalJniHandle (__this.Data);
		}
#pragma warning restore 0169

		static IntPtr id_getData;
		/// <summary>
		/// The getter converts the Java list returned by getData into a managed IList; the
		/// TransferLocalRef argument makes the wrapper own the returned reference.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Github.Alnerex.Simplertmp.Amf.IAmfData>? Data {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='VariableBodyRtmpPacket']/method[@name='getData' and count(parameter)=0]"
			[Register ("getData", "()Ljava/util/List;", "GetGetDataHandler")]
			get {
				if (id_getData == IntPtr.Zero)
					id_getData = JNIEnv.GetMethodID (class_ref, "getData", "()Ljava/util/List;");
				// A virtual call is used when the runtime type is exactly the bound type;
				// otherwise a nonvirtual call runs Java's own implementation, so a managed
				// override that calls base does not bounce back into itself through Java dispatch.
				if (GetType () == ThresholdType)
					return JavaList<global::Com.Github.Alnerex.Simplertmp.Amf.IAmfData>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getData), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<global::Com.Github.Alnerex.Simplertmp.Amf.IAmfData>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getData", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed dispatch of addData(boolean).
		/// </summary>
		static Delegate cb_addData_Z;
#pragma warning disable 0169
		static Delegate GetAddData_ZHandler ()
		{
			if (cb_addData_Z == null)
				cb_addData_Z = JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, bool>) n_AddData_Z);
			return cb_addData_Z;
		}

		/// <summary>
		/// Resolves the managed peer and routes the Java boolean to the bool overload, so a managed
		/// override of AddData(bool) runs.
		/// </summary>
		static void n_AddData_Z (IntPtr jnienv, IntPtr native__this, bool @bool)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.VariableBodyRtmpPacket __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.VariableBodyRtmpPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AddData (@bool);
		}
#pragma warning restore 0169

		static IntPtr id_addData_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='VariableBodyRtmpPacket']/method[@name='addData' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("addData", "(Z)V", "GetAddData_ZHandler")]
		public virtual unsafe void AddData (bool @bool)
		{
			// The ID is keyed to the (Z)V signature, which keeps this overload apart from the
			// other addData overloads sharing the name.
			if (id_addData_Z == IntPtr.Zero)
				id_addData_Z = JNIEnv.GetMethodID (class_ref, "addData", "(Z)V");
			var __args = stackalloc JValue [1];
			__args [0] = new JValue (@bool);
			// Same threshold rule as in Data: a nonvirtual call is made for subclasses so that a
			// base call does not recurse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_addData_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addData", "(Z)V"), __args);
		}

		/// <summary>
		/// Cached delegate for the AmfData overload of addData.
		/// </summary>
		static Delegate cb_addData_Lcom_github_alnerex_simplertmp_amf_AmfData_;
#pragma warning disable 0169
		static Delegate GetAddData_Lcom_github_alnerex_simplertmp_amf_AmfData_Handler ()
		{
			if (cb_addData_Lcom_github_alnerex_simplertmp_amf_AmfData_ == null)
				cb_addData_Lcom_github_alnerex_simplertmp_amf_AmfData_ = JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, IntPtr>) n_AddData_Lcom_github_alnerex_simplertmp_amf_AmfData_);
			return cb_addData_Lcom_github_alnerex_simplertmp_amf_AmfData_;
		}

		/// <summary>
		/// Both the packet and the data item arrive as borrowed Java references, so each is wrapped
		/// with DoNotTransfer and Java keeps ownership.
		/// </summary>
		static void n_AddData_Lcom_github_alnerex_simplertmp_amf_AmfData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataItem)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.VariableBodyRtmpPacket __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.VariableBodyRtmpPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The item is surfaced through the IAmfData interface rather than a concrete class.
			global::Com.Github.Alnerex.Simplertmp.Amf.IAmfData? dataItem = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Amf.IAmfData> (native_dataItem, JniHandleOwnership.DoNotTransfer);
			__this.AddData (dataItem);
		}
#pragma warning restore 0169

		static IntPtr id_addData_Lcom_github_alnerex_simplertmp_amf_AmfData_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='VariableBodyRtmpPacket']/method[@name='addData' and count(parameter)=1 and parameter[1][@type='com.github.alnerex.simplertmp.amf.AmfData']]"
		[Register ("addData", "(Lcom/github/alnerex/simplertmp/amf/AmfData;)V", "GetAddData_Lcom_github_alnerex_simplertmp_amf_AmfData_Handler")]
		public virtual unsafe void AddData (global::Com.Github.Alnerex.Simplertmp.Amf.IAmfData? dataItem)
		{
			// The ID is resolved with the AmfData signature, matching the overload that takes an
			// IAmfData.
			if (id_addData_Lcom_github_alnerex_simplertmp_amf_AmfData_ == IntPtr.Zero)
				id_addData_Lcom_github_alnerex_simplertmp_amf_AmfData_ = JNIEnv.GetMethodID (class_ref, "addData", "(Lcom/github/alnerex/simplertmp/amf/AmfData;)V");
			var __args = stackalloc JValue [1];
			// The managed item is wrapped in a JValue that carries its Java handle.
			__args [0] = new JValue (dataItem);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_addData_Lcom_github_alnerex_simplertmp_amf_AmfData_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addData", "(Lcom/github/alnerex/simplertmp/amf/AmfData;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for the double overload of addData.
		/// </summary>
		static Delegate cb_addData_D;
#pragma warning disable 0169
		static Delegate GetAddData_DHandler ()
		{
			if (cb_addData_D == null)
				cb_addData_D = JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, double>) n_AddData_D);
			return cb_addData_D;
		}

		/// <summary>
		/// Routes a Java double to AddData(double) on the managed peer.
		/// </summary>
		static void n_AddData_D (IntPtr jnienv, IntPtr native__this, double number)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.VariableBodyRtmpPacket __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.VariableBodyRtmpPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AddData (number);
		}
#pragma warning restore 0169

		static IntPtr id_addData_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='VariableBodyRtmpPacket']/method[@name='addData' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("addData", "(D)V", "GetAddData_DHandler")]
		public virtual unsafe void AddData (double number)
		{
			// The (D)V signature selects the double overload on the Java side.
			if (id_addData_D == IntPtr.Zero)
				id_addData_D = JNIEnv.GetMethodID (class_ref, "addData", "(D)V");
			var __args = stackalloc JValue [1];
			__args [0] = new JValue (number);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_addData_D, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addData", "(D)V"), __args);
		}

		/// <summary>
		/// Cached delegate for the String overload of addData.
		/// </summary>
		static Delegate cb_addData_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddData_Ljava_lang_String_Handler ()
		{
			if (cb_addData_Ljava_lang_String_ == null)
				cb_addData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, IntPtr>) n_AddData_Ljava_lang_String_);
			return cb_addData_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string into a managed string without taking ownership, then calls the
		/// string overload.
		/// </summary>
		static void n_AddData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native__string)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.VariableBodyRtmpPacket __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.VariableBodyRtmpPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The null-forgiving operator only silences the nullability warning; the value is
			// passed to AddData as it is.
			string? @string = JNIEnv.GetString (native__string, JniHandleOwnership.DoNotTransfer)!;
			__this.AddData (@string);
		}
#pragma warning restore 0169

		static IntPtr id_addData_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='VariableBodyRtmpPacket']/method[@name='addData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("addData", "(Ljava/lang/String;)V", "GetAddData_Ljava_lang_String_Handler")]
		public virtual unsafe void AddData (string? @string)
		{
			if (id_addData_Ljava_lang_String_ == IntPtr.Zero)
				id_addData_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addData", "(Ljava/lang/String;)V");
			// NewString creates a Java local reference that this method owns and must release.
			IntPtr native_string = JNIEnv.NewString (@string);
			// The try/finally deletes the local reference even if the Java call throws, so
			// repeated calls do not fill the JNI local reference table.
			try {
				var __args = stackalloc JValue [1];
				__args [0] = new JValue (native_string);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_addData_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addData", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_string);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed dispatch of readVariableData.
		/// </summary>
		static Delegate cb_readVariableData_Ljava_io_InputStream_I;
#pragma warning disable 0169
		static Delegate GetReadVariableData_Ljava_io_InputStream_IHandler ()
		{
			if (cb_readVariableData_Ljava_io_InputStream_I == null)
				cb_readVariableData_Ljava_io_InputStream_I = JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, IntPtr, int>) n_ReadVariableData_Ljava_io_InputStream_I);
			return cb_readVariableData_Ljava_io_InputStream_I;
		}

		/// <summary>
		/// Wraps the Java InputStream as a managed Stream so that managed overrides can read from
		/// it; bytesAlreadyRead is passed through unchanged.
		/// </summary>
		static void n_ReadVariableData_Ljava_io_InputStream_I (IntPtr jnienv, IntPtr native__this, IntPtr native__in, int bytesAlreadyRead)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.VariableBodyRtmpPacket __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.VariableBodyRtmpPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.IO.Stream? @in = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native__in, JniHandleOwnership.DoNotTransfer);
			__this.ReadVariableData (@in, bytesAlreadyRead);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for readVariableData, which takes a stream and an int; it is resolved once.
		/// </summary>
		static IntPtr id_readVariableData_Ljava_io_InputStream_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='VariableBodyRtmpPacket']/method[@name='readVariableData' and count(parameter)=2 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='int']]"
		[Register ("readVariableData", "(Ljava/io/InputStream;I)V", "GetReadVariableData_Ljava_io_InputStream_IHandler")]
		protected virtual unsafe void ReadVariableData (global::System.IO.Stream? @in, int bytesAlreadyRead)
		{
			// Protected: only subclasses call or override this member.
			if (id_readVariableData_Ljava_io_InputStream_I == IntPtr.Zero)
				id_readVariableData_Ljava_io_InputStream_I = JNIEnv.GetMethodID (class_ref, "readVariableData", "(Ljava/io/InputStream;I)V");
			// Adapts the managed Stream into a Java InputStream local reference, which is released
			// in the finally block below.
			IntPtr native_in = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@in);
			try {
				// Two arguments go in the stack buffer: the stream handle first, then
				// bytesAlreadyRead, in the order the (Ljava/io/InputStream;I)V signature gives.
				var __args = stackalloc JValue [2];
				__args [0] = new JValue (native_in);
				__args [1] = new JValue (bytesAlreadyRead);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_readVariableData_Ljava_io_InputStream_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readVariableData", "(Ljava/io/InputStream;I)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_in);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed dispatch of writeVariableData.
		/// </summary>
		static Delegate cb_writeVariableData_Ljava_io_OutputStream_;
#pragma warning disable 0169
		static Delegate GetWriteVariableData_Ljava_io_OutputStream_Handler ()
		{
			if (cb_writeVariableData_Ljava_io_OutputStream_ == null)
				cb_writeVariableData_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, IntPtr>) n_WriteVariableData_Ljava_io_OutputStream_);
			return cb_writeVariableData_Ljava_io_OutputStream_;
		}

		/// <summary>
		/// Wraps the Java OutputStream as a managed Stream and calls WriteVariableData, which may
		/// be overridden.
		/// </summary>
		static void n_WriteVariableData_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native__out)
		{
			global::Com.Github.Alnerex.Simplertmp.Packets.VariableBodyRtmpPacket __this = global::Java.Lang.Object.GetObject<global::Com.Github.Alnerex.Simplertmp.Packets.VariableBodyRtmpPacket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.IO.Stream? @out = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native__out, JniHandleOwnership.DoNotTransfer);
			__this.WriteVariableData (@out);
		}
#pragma warning restore 0169

		static IntPtr id_writeVariableData_Ljava_io_OutputStream_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='VariableBodyRtmpPacket']/method[@name='writeVariableData' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("writeVariableData", "(Ljava/io/OutputStream;)V", "GetWriteVariableData_Ljava_io_OutputStream_Handler")]
		protected virtual unsafe void WriteVariableData (global::System.IO.Stream? @out)
		{
			// Resolved lazily against class_ref, like the other method IDs.
			if (id_writeVariableData_Ljava_io_OutputStream_ == IntPtr.Zero)
				id_writeVariableData_Ljava_io_OutputStream_ = JNIEnv.GetMethodID (class_ref, "writeVariableData", "(Ljava/io/OutputStream;)V");
			// Adapts the managed Stream into a Java OutputStream local reference owned by this
			// method.
			IntPtr native_out = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (@out);
			try {
				var __args = stackalloc JValue [1];
				__args [0] = new JValue (native_out);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_writeVariableData_Ljava_io_OutputStream_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeVariableData", "(Ljava/io/OutputStream;)V"), __args);
			} finally {
				// Releases the adapter reference whatever the outcome of the Java call.
				JNIEnv.DeleteLocalRef (native_out);
			}
		}

	}

	/// <summary>
	/// Concrete type used to wrap Java instances of the abstract class; it implements the abstract
	/// members inherited from RtmpPacket by calling into Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/alnerex/simplertmp/packets/VariableBodyRtmpPacket", DoNotGenerateAcw=true)]
	internal class VariableBodyRtmpPacketInvoker : global::Com.Github.Alnerex.Simplertmp.Packets.VariableBodyRtmpPacket {

		/// <summary>
		/// Only wraps existing Java references; it never creates a Java object.
		/// </summary>
		public VariableBodyRtmpPacketInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning its own type keeps GetType() == ThresholdType true for invoker instances, so
		/// the inherited members take the virtual call path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (VariableBodyRtmpPacketInvoker); }
		}

		/// <summary>
		/// Cached ID for array(), which returns byte[].
		/// </summary>
		static IntPtr id_array;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='VariableBodyRtmpPacket']/method[@name='array' and count(parameter)=0]"
		[Register ("array", "()[B", "GetArrayHandler")]
		protected override unsafe byte[]? Array ()
		{
			// Resolved against the base class_ref, since the Java method lives on the wrapped
			// abstract type.
			if (id_array == IntPtr.Zero)
				id_array = JNIEnv.GetMethodID (class_ref, "array", "()[B");
			// The returned Java byte array is converted with TransferLocalRef, so its local
			// reference is not left behind.
			return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_array), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static IntPtr id_readBody_Ljava_io_InputStream_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='VariableBodyRtmpPacket']/method[@name='readBody' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("readBody", "(Ljava/io/InputStream;)V", "GetReadBody_Ljava_io_InputStream_Handler")]
		public override unsafe void ReadBody (global::System.IO.Stream? p0)
		{
			if (id_readBody_Ljava_io_InputStream_ == IntPtr.Zero)
				id_readBody_Ljava_io_InputStream_ = JNIEnv.GetMethodID (class_ref, "readBody", "(Ljava/io/InputStream;)V");
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				var __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The call is always virtual and skips the threshold check, because the Java
				// object's own implementation is the one that should run.
				JNIEnv.CallVoidMethod (Handle, id_readBody_Ljava_io_InputStream_, __args);
			} finally {
				// Frees the adapter for p0 after the Java body has been read.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached ID for size(), which returns an int.
		/// </summary>
		static IntPtr id_size;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='VariableBodyRtmpPacket']/method[@name='size' and count(parameter)=0]"
		[Register ("size", "()I", "GetSizeHandler")]
		protected override unsafe int Size ()
		{
			if (id_size == IntPtr.Zero)
				id_size = JNIEnv.GetMethodID (class_ref, "size", "()I");
			// Returns Java's int as it is, with no conversion.
			return JNIEnv.CallIntMethod (Handle, id_size);
		}

		static IntPtr id_writeBody_Ljava_io_OutputStream_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.alnerex.simplertmp.packets']/class[@name='VariableBodyRtmpPacket']/method[@name='writeBody' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("writeBody", "(Ljava/io/OutputStream;)V", "GetWriteBody_Ljava_io_OutputStream_Handler")]
		protected override unsafe void WriteBody (global::System.IO.Stream? p0)
		{
			// Looked up once and reused for later writes.
			if (id_writeBody_Ljava_io_OutputStream_ == IntPtr.Zero)
				id_writeBody_Ljava_io_OutputStream_ = JNIEnv.GetMethodID (class_ref, "writeBody", "(Ljava/io/OutputStream;)V");
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				var __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// A virtual call lets the Java object's concrete writeBody produce the bytes.
				JNIEnv.CallVoidMethod (Handle, id_writeBody_Ljava_io_OutputStream_, __args);
			} finally {
				// Releases the OutputStream adapter whether or not writeBody succeeds.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
