/*
 * Exposes a Java sample-entry box to managed code by forwarding its properties and methods across
 * JNI to the Java object held in Handle, and by routing Java-side calls back into managed
 * overrides. Outgoing calls resolve a JNI method ID once into a static id_ field, pack arguments
 * into a stack-allocated JValue array, and choose virtual or nonvirtual dispatch by comparing
 * GetType() with ThresholdType. Incoming calls arrive through static n_ functions; their delegates
 * are built lazily by the Get...Handler methods named in each Register attribute. Each n_ function
 * unwraps the JNI handles into managed objects and invokes the matching virtual member. The
 * child-box list, the data reference index and the parse and write helpers all act on the one Java
 * object, so the box's state lives on the Java side rather than in managed fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes.Sampleentry {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SampleEntry']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/sampleentry/SampleEntry", DoNotGenerateAcw=true)]
	public abstract class SampleEntry : global::Com.Googlecode.Mp4parser.AbstractBox, global::Com.Coremedia.Iso.Boxes.IContainerBox {

		/// <summary>
		/// Cached JNI class reference, filled by JNIEnv.FindClass on the first read of class_ref
		/// and reused afterwards by every method-ID lookup in this type.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every id_ field in this class is resolved against this Java class, so the cached IDs
		/// also work on instances of Java subclasses such as SubtitleSampleEntry.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/sampleentry/SampleEntry", ref java_class_handle);
			}
		}

		/// <summary>
		/// Target class for the nonvirtual calls made when the runtime type is a managed subclass;
		/// it pairs with ThresholdType.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each member compares this with GetType(). When they are equal, the object is exactly the
		/// binding type and the Java call dispatches virtually. When they differ, the object is a
		/// managed subclass, and the call goes nonvirtually to ThresholdClass, so that a base call
		/// from an override does not dispatch back into that same override and recurse.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SampleEntry); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the JNI
		/// reference it is given.
		/// </summary>
		protected SampleEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor method ID, resolved once on the first construction that goes through
		/// class_ref.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SampleEntry']/constructor[@name='SampleEntry' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		protected unsafe SampleEntry (string type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this wrapper, so the
			// constructor creates no second one.
			if (Handle != IntPtr.Zero)
				return;

			// The managed string becomes a JNI local reference that must stay alive through object
			// creation; the finally block releases it.
			IntPtr native_type = JNIEnv.NewString (type);
			try {
				// stackalloc keeps the one-slot argument array on the stack, so it needs no
				// cleanup but must not outlive this call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_type);
				// A managed subclass gets an instance of its own Java type, so that Java-side
				// virtual calls on it can reach the managed overrides.
				if (GetType () != typeof (SampleEntry)) {
					// StartCreateInstance returns a local reference, and TransferLocalRef lets
					// SetHandle own it. FinishCreateInstance then runs the Java constructor with
					// the same argument array.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, __args);
			} finally {
				// Runs on both success and failure, so the string's local reference is released
				// even if creation throws.
				JNIEnv.DeleteLocalRef (native_type);
			}
		}

		/// <summary>
		/// Holds the callback delegate once it is built, so it is created a single time and stays
		/// referenced while Java may still call it.
		/// </summary>
		static Delegate cb_getBoxes;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name from the Register attribute on the Boxes getter; repeated calls
		/// return the same cached delegate.
		/// </summary>
		static Delegate GetGetBoxesHandler ()
		{
			if (cb_getBoxes == null)
				cb_getBoxes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBoxes);
			return cb_getBoxes;
		}

		/// <summary>
		/// Runs when Java calls getBoxes on an object whose managed type overrides Boxes. It looks
		/// up the managed wrapper for native__this without taking ownership, then returns the
		/// managed list as a new local JNI reference for Java.
		/// </summary>
		static IntPtr n_GetBoxes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (__this.Boxes);
		}
#pragma warning restore 0169

		static Delegate cb_setBoxes_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetBoxes_Ljava_util_List_Handler ()
		{
			if (cb_setBoxes_Ljava_util_List_ == null)
				cb_setBoxes_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBoxes_Ljava_util_List_);
			return cb_setBoxes_Ljava_util_List_;
		}

		/// <summary>
		/// Java-to-managed path for setBoxes. The incoming list is wrapped with DoNotTransfer
		/// because the caller still owns that reference, and it is then assigned through the
		/// virtual Boxes setter.
		/// </summary>
		static void n_SetBoxes_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_boxes)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox> boxes = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (native_boxes, JniHandleOwnership.DoNotTransfer);
			__this.Boxes = boxes;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for getBoxes and setBoxes, each looked up against class_ref on first use.
		/// </summary>
		static IntPtr id_getBoxes;
		static IntPtr id_setBoxes_Ljava_util_List_;
		/// <summary>
		/// Child boxes of the Java object, read through getBoxes and written through setBoxes. The
		/// getter wraps the returned Java list and takes over its local reference.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox> Boxes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SampleEntry']/method[@name='getBoxes' and count(parameter)=0]"
			[Register ("getBoxes", "()Ljava/util/List;", "GetGetBoxesHandler")]
			get {
				// The first access pays for the JNI lookup, and later accesses reuse the static
				// value.
				if (id_getBoxes == IntPtr.Zero)
					id_getBoxes = JNIEnv.GetMethodID (class_ref, "getBoxes", "()Ljava/util/List;");
				// For the exact binding type, or an invoker whose ThresholdType is itself, this
				// makes a virtual call with the cached ID. A managed subclass gets a nonvirtual
				// call on ThresholdClass, and its method ID is looked up again on every access.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getBoxes), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoxes", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SampleEntry']/method[@name='setBoxes' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
			[Register ("setBoxes", "(Ljava/util/List;)V", "GetSetBoxes_Ljava_util_List_Handler")]
			set {
				if (id_setBoxes_Ljava_util_List_ == IntPtr.Zero)
					id_setBoxes_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setBoxes", "(Ljava/util/List;)V");
				// Converts the managed list into a Java list local reference that serves as the
				// argument.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setBoxes_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBoxes", "(Ljava/util/List;)V"), __args);
				} finally {
					// Deleting the local reference only frees this frame's JNI reference slot; any
					// Java code that stored the list still holds its own reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getDataReferenceIndex;
#pragma warning disable 0169
		static Delegate GetGetDataReferenceIndexHandler ()
		{
			if (cb_getDataReferenceIndex == null)
				cb_getDataReferenceIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDataReferenceIndex);
			return cb_getDataReferenceIndex;
		}

		/// <summary>
		/// Java-to-managed path for getDataReferenceIndex; it returns the managed property,
		/// including any override, as a JNI int.
		/// </summary>
		static int n_GetDataReferenceIndex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DataReferenceIndex;
		}
#pragma warning restore 0169

		static Delegate cb_setDataReferenceIndex_I;
#pragma warning disable 0169
		static Delegate GetSetDataReferenceIndex_IHandler ()
		{
			if (cb_setDataReferenceIndex_I == null)
				cb_setDataReferenceIndex_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDataReferenceIndex_I);
			return cb_setDataReferenceIndex_I;
		}

		/// <summary>
		/// Java-to-managed path for setDataReferenceIndex; the int arrives unchanged and goes
		/// through the virtual setter.
		/// </summary>
		static void n_SetDataReferenceIndex_I (IntPtr jnienv, IntPtr native__this, int dataReferenceIndex)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DataReferenceIndex = dataReferenceIndex;
		}
#pragma warning restore 0169

		static IntPtr id_getDataReferenceIndex;
		static IntPtr id_setDataReferenceIndex_I;
		/// <summary>
		/// Integer data reference index kept in the Java object; it crosses JNI as a plain int in
		/// both directions, with no conversion.
		/// </summary>
		public virtual unsafe int DataReferenceIndex {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SampleEntry']/method[@name='getDataReferenceIndex' and count(parameter)=0]"
			[Register ("getDataReferenceIndex", "()I", "GetGetDataReferenceIndexHandler")]
			get {
				if (id_getDataReferenceIndex == IntPtr.Zero)
					id_getDataReferenceIndex = JNIEnv.GetMethodID (class_ref, "getDataReferenceIndex", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getDataReferenceIndex);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDataReferenceIndex", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SampleEntry']/method[@name='setDataReferenceIndex' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setDataReferenceIndex", "(I)V", "GetSetDataReferenceIndex_IHandler")]
			set {
				if (id_setDataReferenceIndex_I == IntPtr.Zero)
					id_setDataReferenceIndex_I = JNIEnv.GetMethodID (class_ref, "setDataReferenceIndex", "(I)V");
				// A primitive int goes straight into the JValue, so unlike the string and list
				// setters there is no local reference to free afterwards.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setDataReferenceIndex_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDataReferenceIndex", "(I)V"), __args);
			}
		}

		static Delegate cb_getNumOfBytesToFirstChild;
#pragma warning disable 0169
		static Delegate GetGetNumOfBytesToFirstChildHandler ()
		{
			if (cb_getNumOfBytesToFirstChild == null)
				cb_getNumOfBytesToFirstChild = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetNumOfBytesToFirstChild);
			return cb_getNumOfBytesToFirstChild;
		}

		/// <summary>
		/// Java-to-managed path for getNumOfBytesToFirstChild, returning the managed value as a JNI
		/// long.
		/// </summary>
		static long n_GetNumOfBytesToFirstChild (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumOfBytesToFirstChild;
		}
#pragma warning restore 0169

		static IntPtr id_getNumOfBytesToFirstChild;
		/// <summary>
		/// Read-only 64-bit value from getNumOfBytesToFirstChild; only a getter and its callback
		/// exist for it here.
		/// </summary>
		public virtual unsafe long NumOfBytesToFirstChild {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SampleEntry']/method[@name='getNumOfBytesToFirstChild' and count(parameter)=0]"
			[Register ("getNumOfBytesToFirstChild", "()J", "GetGetNumOfBytesToFirstChildHandler")]
			get {
				if (id_getNumOfBytesToFirstChild == IntPtr.Zero)
					id_getNumOfBytesToFirstChild = JNIEnv.GetMethodID (class_ref, "getNumOfBytesToFirstChild", "()J");
				// The result comes from CallLongMethod or CallNonvirtualLongMethod, matching the J
				// return type in the signature.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_getNumOfBytesToFirstChild);
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNumOfBytesToFirstChild", "()J"));
			}
		}

		static Delegate cb__parseChildBoxes_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseChildBoxes_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseChildBoxes_Ljava_nio_ByteBuffer_ == null)
				cb__parseChildBoxes_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseChildBoxes_Ljava_nio_ByteBuffer_);
			return cb__parseChildBoxes_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java-to-managed path for _parseChildBoxes. It wraps the ByteBuffer without owning its
		/// reference and calls the virtual method, so a managed override receives the same buffer
		/// that Java passed in.
		/// </summary>
		static void n__parseChildBoxes_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseChildBoxes (content);
		}
#pragma warning restore 0169

		static Delegate cb__parseReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_ == null)
				cb__parseReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_);
			return cb__parseReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java-to-managed path for _parseReservedAndDataReferenceIndex, built the same way as the
		/// child-box callback above.
		/// </summary>
		static void n__parseReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseReservedAndDataReferenceIndex (content);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the two parse helpers, each cached separately on first call.
		/// </summary>
		static IntPtr id__parseChildBoxes_Ljava_nio_ByteBuffer_;
		static IntPtr id__parseReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SampleEntry']/method[@name='_parseChildBoxes' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseChildBoxes", "(Ljava/nio/ByteBuffer;)V", "Get_parseChildBoxes_Ljava_nio_ByteBuffer_Handler")]
		public virtual unsafe void _parseChildBoxes (global::Java.Nio.ByteBuffer content)
		{
			if (id__parseChildBoxes_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id__parseChildBoxes_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "_parseChildBoxes", "(Ljava/nio/ByteBuffer;)V");
			JValue* __args = stackalloc JValue [1];
			// The JValue carries the ByteBuffer's JNI handle, so the Java method works on the same
			// buffer object and its position, not on a copy.
			__args [0] = new JValue (content);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id__parseChildBoxes_Ljava_nio_ByteBuffer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "_parseChildBoxes", "(Ljava/nio/ByteBuffer;)V"), __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SampleEntry']/method[@name='_parseReservedAndDataReferenceIndex' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseReservedAndDataReferenceIndex", "(Ljava/nio/ByteBuffer;)V", "Get_parseReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_Handler")]
		public virtual unsafe void _parseReservedAndDataReferenceIndex (global::Java.Nio.ByteBuffer content)
		{
			if (id__parseReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id__parseReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "_parseReservedAndDataReferenceIndex", "(Ljava/nio/ByteBuffer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (content);
			// Dispatch follows the same threshold rule as the properties: a virtual call for the
			// exact type, a nonvirtual call to ThresholdClass for managed subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id__parseReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "_parseReservedAndDataReferenceIndex", "(Ljava/nio/ByteBuffer;)V"), __args);
		}

		static Delegate cb__writeChildBoxes_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_writeChildBoxes_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__writeChildBoxes_Ljava_nio_ByteBuffer_ == null)
				cb__writeChildBoxes_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__writeChildBoxes_Ljava_nio_ByteBuffer_);
			return cb__writeChildBoxes_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java-to-managed path for _writeChildBoxes; bb is the buffer Java writes into, and it is
		/// passed to the managed method unchanged.
		/// </summary>
		static void n__writeChildBoxes_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bb)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer bb = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_bb, JniHandleOwnership.DoNotTransfer);
			__this._writeChildBoxes (bb);
		}
#pragma warning restore 0169

		static Delegate cb__writeReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_writeReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__writeReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_ == null)
				cb__writeReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__writeReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_);
			return cb__writeReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java-to-managed path for _writeReservedAndDataReferenceIndex, which hands the same write
		/// buffer to the virtual managed method.
		/// </summary>
		static void n__writeReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bb)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer bb = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_bb, JniHandleOwnership.DoNotTransfer);
			__this._writeReservedAndDataReferenceIndex (bb);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the two write helpers, looked up lazily against class_ref.
		/// </summary>
		static IntPtr id__writeChildBoxes_Ljava_nio_ByteBuffer_;
		static IntPtr id__writeReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SampleEntry']/method[@name='_writeChildBoxes' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_writeChildBoxes", "(Ljava/nio/ByteBuffer;)V", "Get_writeChildBoxes_Ljava_nio_ByteBuffer_Handler")]
		public virtual unsafe void _writeChildBoxes (global::Java.Nio.ByteBuffer bb)
		{
			if (id__writeChildBoxes_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id__writeChildBoxes_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "_writeChildBoxes", "(Ljava/nio/ByteBuffer;)V");
			JValue* __args = stackalloc JValue [1];
			// Passes the caller's buffer handle, so anything written lands in that Java buffer.
			__args [0] = new JValue (bb);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id__writeChildBoxes_Ljava_nio_ByteBuffer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "_writeChildBoxes", "(Ljava/nio/ByteBuffer;)V"), __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SampleEntry']/method[@name='_writeReservedAndDataReferenceIndex' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_writeReservedAndDataReferenceIndex", "(Ljava/nio/ByteBuffer;)V", "Get_writeReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_Handler")]
		public virtual unsafe void _writeReservedAndDataReferenceIndex (global::Java.Nio.ByteBuffer bb)
		{
			if (id__writeReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id__writeReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "_writeReservedAndDataReferenceIndex", "(Ljava/nio/ByteBuffer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (bb);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id__writeReservedAndDataReferenceIndex_Ljava_nio_ByteBuffer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "_writeReservedAndDataReferenceIndex", "(Ljava/nio/ByteBuffer;)V"), __args);
		}

		static Delegate cb_addBox_Lcom_coremedia_iso_boxes_Box_;
#pragma warning disable 0169
		static Delegate GetAddBox_Lcom_coremedia_iso_boxes_Box_Handler ()
		{
			if (cb_addBox_Lcom_coremedia_iso_boxes_Box_ == null)
				cb_addBox_Lcom_coremedia_iso_boxes_Box_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddBox_Lcom_coremedia_iso_boxes_Box_);
			return cb_addBox_Lcom_coremedia_iso_boxes_Box_;
		}

		/// <summary>
		/// Java-to-managed path for addBox; the box handle is resolved to its managed IBox wrapper
		/// before the virtual AddBox call.
		/// </summary>
		static void n_AddBox_Lcom_coremedia_iso_boxes_Box_ (IntPtr jnienv, IntPtr native__this, IntPtr native_b)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.Boxes.IBox b = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (native_b, JniHandleOwnership.DoNotTransfer);
			__this.AddBox (b);
		}
#pragma warning restore 0169

		static Delegate cb_getBoxes_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetGetBoxes_Ljava_lang_Class_Handler ()
		{
			if (cb_getBoxes_Ljava_lang_Class_ == null)
				cb_getBoxes_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBoxes_Ljava_lang_Class_);
			return cb_getBoxes_Ljava_lang_Class_;
		}

		/// <summary>
		/// Java-to-managed path for getBoxes(Class). The non-generic list returned by the managed
		/// method is converted back into a Java list local reference for the return value.
		/// </summary>
		static IntPtr n_GetBoxes_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList.ToLocalJniHandle (__this.GetBoxes (clazz));
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_getBoxes_Ljava_lang_Class_Z;
#pragma warning disable 0169
		static Delegate GetGetBoxes_Ljava_lang_Class_ZHandler ()
		{
			if (cb_getBoxes_Ljava_lang_Class_Z == null)
				cb_getBoxes_Ljava_lang_Class_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_GetBoxes_Ljava_lang_Class_Z);
			return cb_getBoxes_Ljava_lang_Class_Z;
		}

		/// <summary>
		/// Same as the callback above, but it also forwards the recursive flag, which JNI already
		/// delivers as a bool.
		/// </summary>
		static IntPtr n_GetBoxes_Ljava_lang_Class_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz, bool recursive)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList.ToLocalJniHandle (__this.GetBoxes (clazz, recursive));
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_removeBox_Lcom_coremedia_iso_boxes_Box_;
#pragma warning disable 0169
		static Delegate GetRemoveBox_Lcom_coremedia_iso_boxes_Box_Handler ()
		{
			if (cb_removeBox_Lcom_coremedia_iso_boxes_Box_ == null)
				cb_removeBox_Lcom_coremedia_iso_boxes_Box_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveBox_Lcom_coremedia_iso_boxes_Box_);
			return cb_removeBox_Lcom_coremedia_iso_boxes_Box_;
		}

		/// <summary>
		/// Passes the managed RemoveBox result back to Java as a JNI boolean.
		/// </summary>
		static bool n_RemoveBox_Lcom_coremedia_iso_boxes_Box_ (IntPtr jnienv, IntPtr native__this, IntPtr native_b)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.Boxes.IBox b = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (native_b, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RemoveBox (b);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for addBox, cached on the first call.
		/// </summary>
		static IntPtr id_addBox_Lcom_coremedia_iso_boxes_Box_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SampleEntry']/method[@name='addBox' and count(parameter)=1 and parameter[1][@type='com.coremedia.iso.boxes.Box']]"
		[Register ("addBox", "(Lcom/coremedia/iso/boxes/Box;)V", "GetAddBox_Lcom_coremedia_iso_boxes_Box_Handler")]
		public virtual unsafe void AddBox (global::Com.Coremedia.Iso.Boxes.IBox b)
		{
			if (id_addBox_Lcom_coremedia_iso_boxes_Box_ == IntPtr.Zero)
				id_addBox_Lcom_coremedia_iso_boxes_Box_ = JNIEnv.GetMethodID (class_ref, "addBox", "(Lcom/coremedia/iso/boxes/Box;)V");
			JValue* __args = stackalloc JValue [1];
			// new JValue(b) passes the box's existing JNI handle, so the Java addBox receives the
			// same Java object and not a new one.
			__args [0] = new JValue (b);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_addBox_Lcom_coremedia_iso_boxes_Box_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addBox", "(Lcom/coremedia/iso/boxes/Box;)V"), __args);
		}

		/// <summary>
		/// Method ID for the one-argument getBoxes overload. It is kept apart from id_getBoxes
		/// because the signature differs.
		/// </summary>
		static IntPtr id_getBoxes_Ljava_lang_Class_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SampleEntry']/method[@name='getBoxes' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;T&gt;']]"
		[Register ("getBoxes", "(Ljava/lang/Class;)Ljava/util/List;", "GetGetBoxes_Ljava_lang_Class_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.coremedia.iso.boxes.Box"})]
		public virtual unsafe global::System.Collections.IList GetBoxes (global::Java.Lang.Class clazz)
		{
			// The Java method is generic in T, but its JNI signature erases T to a plain List, so
			// the managed result is a non-generic IList whose items the caller must cast.
			if (id_getBoxes_Ljava_lang_Class_ == IntPtr.Zero)
				id_getBoxes_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "getBoxes", "(Ljava/lang/Class;)Ljava/util/List;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (clazz);
			global::System.Collections.IList __ret;
			// TransferLocalRef hands the returned list's local reference to the JavaList wrapper,
			// which then owns releasing it.
			if (GetType () == ThresholdType)
				__ret = global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getBoxes_Ljava_lang_Class_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoxes", "(Ljava/lang/Class;)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Method ID for the two-argument overload with signature (Ljava/lang/Class;Z).
		/// </summary>
		static IntPtr id_getBoxes_Ljava_lang_Class_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SampleEntry']/method[@name='getBoxes' and count(parameter)=2 and parameter[1][@type='java.lang.Class&lt;T&gt;'] and parameter[2][@type='boolean']]"
		[Register ("getBoxes", "(Ljava/lang/Class;Z)Ljava/util/List;", "GetGetBoxes_Ljava_lang_Class_ZHandler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.coremedia.iso.boxes.Box"})]
		public virtual unsafe global::System.Collections.IList GetBoxes (global::Java.Lang.Class clazz, bool recursive)
		{
			if (id_getBoxes_Ljava_lang_Class_Z == IntPtr.Zero)
				id_getBoxes_Ljava_lang_Class_Z = JNIEnv.GetMethodID (class_ref, "getBoxes", "(Ljava/lang/Class;Z)Ljava/util/List;");
			// Slot 0 holds the class handle and slot 1 the recursive flag, in the same order as
			// the (Ljava/lang/Class;Z) signature; swapping them would make Java read the arguments
			// wrongly.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (clazz);
			__args [1] = new JValue (recursive);
			global::System.Collections.IList __ret;
			if (GetType () == ThresholdType)
				__ret = global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getBoxes_Ljava_lang_Class_Z, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoxes", "(Ljava/lang/Class;Z)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_removeBox_Lcom_coremedia_iso_boxes_Box_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SampleEntry']/method[@name='removeBox' and count(parameter)=1 and parameter[1][@type='com.coremedia.iso.boxes.Box']]"
		[Register ("removeBox", "(Lcom/coremedia/iso/boxes/Box;)Z", "GetRemoveBox_Lcom_coremedia_iso_boxes_Box_Handler")]
		public virtual unsafe bool RemoveBox (global::Com.Coremedia.Iso.Boxes.IBox b)
		{
			// Method ID for removeBox, resolved once; the Z return type selects the boolean call
			// variants below.
			if (id_removeBox_Lcom_coremedia_iso_boxes_Box_ == IntPtr.Zero)
				id_removeBox_Lcom_coremedia_iso_boxes_Box_ = JNIEnv.GetMethodID (class_ref, "removeBox", "(Lcom/coremedia/iso/boxes/Box;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (b);
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_removeBox_Lcom_coremedia_iso_boxes_Box_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeBox", "(Lcom/coremedia/iso/boxes/Box;)Z"), __args);
			// Returns whatever boolean the Java removeBox produced, unchanged.
			return __ret;
		}

		static Delegate cb_setType_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetType_Ljava_lang_String_Handler ()
		{
			if (cb_setType_Ljava_lang_String_ == null)
				cb_setType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetType_Ljava_lang_String_);
			return cb_setType_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setType. The Java string is copied into a managed string
		/// without taking its reference, then passed to the virtual SetType.
		/// </summary>
		static void n_SetType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.SampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer);
			__this.SetType (type);
		}
#pragma warning restore 0169

		static IntPtr id_setType_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SampleEntry']/method[@name='setType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setType", "(Ljava/lang/String;)V", "GetSetType_Ljava_lang_String_Handler")]
		public virtual unsafe void SetType (string type)
		{
			if (id_setType_Ljava_lang_String_ == IntPtr.Zero)
				id_setType_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setType", "(Ljava/lang/String;)V");
			// A new Java string local reference for the argument, released in the finally block
			// after the call.
			IntPtr native_type = JNIEnv.NewString (type);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_type);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setType_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setType", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Releases the string whether setType returned normally or threw.
				JNIEnv.DeleteLocalRef (native_type);
			}
		}

	}
}
