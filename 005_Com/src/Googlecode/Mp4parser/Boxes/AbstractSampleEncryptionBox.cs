/*
 * Exposes a Java box class and its nested Entry and Pair classes to managed code through JNI, so
 * C# callers read and write the Java object's state with ordinary properties and methods. Every
 * member follows one path: look up and cache a JNI method or field ID on first use, pack arguments
 * into a stack-allocated JValue array, then call into Java, converting strings, lists, arrays and
 * objects to and from JNI local references. When the runtime type is a managed subclass, calls go
 * non-virtually to the Java base implementation, so an override that calls base does not loop back
 * into itself. Calls in the other direction run through static n_ callbacks, which Java reaches
 * through delegates returned by the handler getters named in each Register attribute; each
 * callback finds the managed peer and forwards to its property or method. All cached IDs and
 * delegates are static and shared by every instance.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox", DoNotGenerateAcw=true)]
	public abstract class AbstractSampleEncryptionBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {

		/// <summary>
		/// Cached JNI class reference for the Java box class. It starts at zero and is filled by
		/// the FindClass call in class_ref. It hides the base type's field of the same name, so
		/// each wrapper level keeps its own class reference.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class on first access and returns the cached reference afterwards,
		/// because java_class_handle is passed to FindClass by ref. Every method ID lookup below
		/// goes through this property.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class that owns the real implementations. Members call it non-virtually when the
		/// instance is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed type that every member compares against GetType(). If they are equal, the
		/// instance is exactly this wrapper and a normal virtual Java call is made. Any other
		/// result means a subclass, so the base Java implementation is called directly.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AbstractSampleEncryptionBox); }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value tells the base class whether
		/// this wrapper takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected AbstractSampleEncryptionBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor method ID. It is looked up the first time this exact type is constructed and
		/// then reused.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/constructor[@name='AbstractSampleEncryptionBox' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		protected unsafe AbstractSampleEncryptionBox (string type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer was already attached to this instance before the
			// constructor body ran, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Converts the managed string into a Java string local reference. The finally block
			// below releases it on every path, including when construction throws.
			IntPtr native_type = JNIEnv.NewString (type);
			try {
				// One JValue slot holds the single constructor argument, and stackalloc keeps it
				// on the stack for the length of the JNI call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_type);
				// For a managed subclass, the Java object is created from the subclass's own type
				// by signature, so the Java side matches the managed runtime type. The cached
				// constructor ID path applies only to this exact wrapper type.
				if (GetType () != typeof (AbstractSampleEncryptionBox)) {
					// Creation happens in two steps. StartCreateInstance allocates the Java object
					// and SetHandle binds it to this wrapper, taking over the local reference.
					// FinishCreateInstance then runs the constructor on that already-bound Handle.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", __args);
					// Returning here keeps subclasses from also running the direct-construction
					// path below.
					return;
				}

				// Zero marks the constructor ID as not yet looked up, so GetMethodID runs only
				// once for all instances.
				if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");

				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor through the cached constructor ID, with the same
				// argument array used to allocate the object.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, __args);
			} finally {
				// Deletes the string local reference even if creation failed, so repeated
				// constructions do not pile up JNI local references.
				JNIEnv.DeleteLocalRef (native_type);
			}
		}

		/// <summary>
		/// Cached delegate for getAlgorithmId callbacks. The handler below builds it once and every
		/// instance shares it.
		/// </summary>
		static Delegate cb_getAlgorithmId;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named as the third argument of the Register attribute on AlgorithmId. It
		/// wraps n_GetAlgorithmId in a delegate on the first request and returns the same delegate
		/// afterwards.
		/// </summary>
		static Delegate GetGetAlgorithmIdHandler ()
		{
			if (cb_getAlgorithmId == null)
				cb_getAlgorithmId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAlgorithmId);
			return cb_getAlgorithmId;
		}

		/// <summary>
		/// Runs when Java calls getAlgorithmId on an object whose managed type overrides it. It
		/// finds the managed peer for native__this without taking ownership of the reference, then
		/// reads AlgorithmId, which dispatches to the override.
		/// </summary>
		static int n_GetAlgorithmId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AlgorithmId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same caching scheme as the getter delegate, here for an Action that takes the
		/// environment, the instance and an int.
		/// </summary>
		static Delegate cb_setAlgorithmId_I;
#pragma warning disable 0169
		static Delegate GetSetAlgorithmId_IHandler ()
		{
			if (cb_setAlgorithmId_I == null)
				cb_setAlgorithmId_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAlgorithmId_I);
			return cb_setAlgorithmId_I;
		}

		/// <summary>
		/// Called from Java for setAlgorithmId. The int is assigned through the managed property,
		/// so a managed override sees it.
		/// </summary>
		static void n_SetAlgorithmId_I (IntPtr jnienv, IntPtr native__this, int algorithmId)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AlgorithmId = algorithmId;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and setter method IDs are cached separately, and each stays zero until its
		/// accessor first runs.
		/// </summary>
		static IntPtr id_getAlgorithmId;
		static IntPtr id_setAlgorithmId_I;
		/// <summary>
		/// Reads and writes the Java object's algorithm id through getAlgorithmId and
		/// setAlgorithmId. Both accessors choose virtual or non-virtual dispatch the same way.
		/// </summary>
		public virtual unsafe int AlgorithmId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='getAlgorithmId' and count(parameter)=0]"
			[Register ("getAlgorithmId", "()I", "GetGetAlgorithmIdHandler")]
			get {
				if (id_getAlgorithmId == IntPtr.Zero)
					id_getAlgorithmId = JNIEnv.GetMethodID (class_ref, "getAlgorithmId", "()I");
				// For the exact type, the cached ID is called virtually. For a subclass, the ID is
				// looked up again on ThresholdClass on every call and invoked non-virtually, so a
				// managed override that calls base reaches the Java code instead of its own n_
				// callback.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getAlgorithmId);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAlgorithmId", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='setAlgorithmId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setAlgorithmId", "(I)V", "GetSetAlgorithmId_IHandler")]
			set {
				// Looked up against class_ref only once. The non-virtual branch does not use this
				// cached ID.
				if (id_setAlgorithmId_I == IntPtr.Zero)
					id_setAlgorithmId_I = JNIEnv.GetMethodID (class_ref, "setAlgorithmId", "(I)V");
				// The value goes into a single JValue for the (I)V call, which takes one int and
				// returns nothing.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAlgorithmId_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAlgorithmId", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Delegate cache for getContentSize callbacks. The Func returns long to match the J return
		/// type in the signature ()J.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Forwards a Java getContentSize call to the managed ContentSize of the peer, so an
		/// override in a managed subclass supplies the value.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		static IntPtr id_getContentSize;
		/// <summary>
		/// Overrides the base box's content size and reads it as a 64-bit long from getContentSize.
		/// It has no setter.
		/// </summary>
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				// Uses CallLongMethod, not CallIntMethod, because the signature returns J. The
				// long comes back without narrowing.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
				else
					return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
			}
		}

		/// <summary>
		/// Delegate cache for getEntries callbacks. The list crosses JNI as a raw IntPtr.
		/// </summary>
		static Delegate cb_getEntries;
#pragma warning disable 0169
		static Delegate GetGetEntriesHandler ()
		{
			if (cb_getEntries == null)
				cb_getEntries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEntries);
			return cb_getEntries;
		}

		/// <summary>
		/// Returns the peer's Entries to Java by converting the managed IList into a Java list
		/// local reference for the JNI caller.
		/// </summary>
		static IntPtr n_GetEntries (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox.Entry>.ToLocalJniHandle (__this.Entries);
		}
#pragma warning restore 0169

		static Delegate cb_setEntries_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetEntries_Ljava_util_List_Handler ()
		{
			if (cb_setEntries_Ljava_util_List_ == null)
				cb_setEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEntries_Ljava_util_List_);
			return cb_setEntries_Ljava_util_List_;
		}

		/// <summary>
		/// Wraps the incoming Java list without taking over its reference, because that reference
		/// belongs to the Java caller. It then assigns the list through the managed Entries
		/// property.
		/// </summary>
		static void n_SetEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entries)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox.Entry> entries = JavaList<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox.Entry>.FromJniHandle (native_entries, JniHandleOwnership.DoNotTransfer);
			__this.Entries = entries;
		}
#pragma warning restore 0169

		static IntPtr id_getEntries;
		static IntPtr id_setEntries_Ljava_util_List_;
		/// <summary>
		/// Entry list of the box. The getter wraps the returned Java list with TransferLocalRef, so
		/// the wrapper owns the local reference. The setter converts the managed list into a Java
		/// list reference for setEntries.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox.Entry> Entries {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='getEntries' and count(parameter)=0]"
			[Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
			get {
				// Both signatures use the erased type java.util.List. The element type Entry
				// exists only on the managed side of the wrapper.
				if (id_getEntries == IntPtr.Zero)
					id_getEntries = JNIEnv.GetMethodID (class_ref, "getEntries", "()Ljava/util/List;");
				if (GetType () == ThresholdType)
					return JavaList<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox.Entry>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getEntries), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox.Entry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEntries", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='setEntries' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.googlecode.mp4parser.boxes.AbstractSampleEncryptionBox.Entry&gt;']]"
			[Register ("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
			set {
				if (id_setEntries_Ljava_util_List_ == IntPtr.Zero)
					id_setEntries_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setEntries", "(Ljava/util/List;)V");
				// Converts value into a Java list local reference. The finally block deletes it
				// after the call whether or not setEntries throws.
				IntPtr native_value = JavaList<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox.Entry>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setEntries_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEntries", "(Ljava/util/List;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for getEntrySizes callbacks.
		/// </summary>
		static Delegate cb_getEntrySizes;
#pragma warning disable 0169
		static Delegate GetGetEntrySizesHandler ()
		{
			if (cb_getEntrySizes == null)
				cb_getEntrySizes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEntrySizes);
			return cb_getEntrySizes;
		}

		static IntPtr n_GetEntrySizes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The elements are Java Short objects, so the conversion produces a java.util.List of
			// boxed shorts, not a short array.
			return JavaList<global::Java.Lang.Short>.ToLocalJniHandle (__this.EntrySizes);
		}
#pragma warning restore 0169

		static IntPtr id_getEntrySizes;
		/// <summary>
		/// Read-only list of entry sizes from getEntrySizes, exposed as boxed Java Short values.
		/// The returned list wraps the Java list and owns its local reference.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Short> EntrySizes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='getEntrySizes' and count(parameter)=0]"
			[Register ("getEntrySizes", "()Ljava/util/List;", "GetGetEntrySizesHandler")]
			get {
				if (id_getEntrySizes == IntPtr.Zero)
					id_getEntrySizes = JNIEnv.GetMethodID (class_ref, "getEntrySizes", "()Ljava/util/List;");
				// Every read makes a new JNI call and a new wrapper. Two reads give two list
				// objects, even if they wrap the same Java list.
				if (GetType () == ThresholdType)
					return JavaList<global::Java.Lang.Short>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getEntrySizes), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<global::Java.Lang.Short>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEntrySizes", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getIvSize callbacks.
		/// </summary>
		static Delegate cb_getIvSize;
#pragma warning disable 0169
		static Delegate GetGetIvSizeHandler ()
		{
			if (cb_getIvSize == null)
				cb_getIvSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetIvSize);
			return cb_getIvSize;
		}

		static int n_GetIvSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IvSize;
		}
#pragma warning restore 0169

		static Delegate cb_setIvSize_I;
#pragma warning disable 0169
		static Delegate GetSetIvSize_IHandler ()
		{
			if (cb_setIvSize_I == null)
				cb_setIvSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetIvSize_I);
			return cb_setIvSize_I;
		}

		/// <summary>
		/// Forwards a Java setIvSize call to the managed IvSize setter of the peer.
		/// </summary>
		static void n_SetIvSize_I (IntPtr jnienv, IntPtr native__this, int ivSize)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.IvSize = ivSize;
		}
#pragma warning restore 0169

		static IntPtr id_getIvSize;
		static IntPtr id_setIvSize_I;
		/// <summary>
		/// Int value read through getIvSize and written through setIvSize. No range check is made
		/// on the managed side.
		/// </summary>
		public virtual unsafe int IvSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='getIvSize' and count(parameter)=0]"
			[Register ("getIvSize", "()I", "GetGetIvSizeHandler")]
			get {
				// Zero means not yet looked up. Later reads reuse the ID.
				if (id_getIvSize == IntPtr.Zero)
					id_getIvSize = JNIEnv.GetMethodID (class_ref, "getIvSize", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getIvSize);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIvSize", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='setIvSize' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setIvSize", "(I)V", "GetSetIvSize_IHandler")]
			set {
				if (id_setIvSize_I == IntPtr.Zero)
					id_setIvSize_I = JNIEnv.GetMethodID (class_ref, "setIvSize", "(I)V");
				// Single int argument for setIvSize, passed as is.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setIvSize_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIvSize", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Delegate cache for getOffsetToFirstIV callbacks.
		/// </summary>
		static Delegate cb_getOffsetToFirstIV;
#pragma warning disable 0169
		static Delegate GetGetOffsetToFirstIVHandler ()
		{
			if (cb_getOffsetToFirstIV == null)
				cb_getOffsetToFirstIV = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOffsetToFirstIV);
			return cb_getOffsetToFirstIV;
		}

		static int n_GetOffsetToFirstIV (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OffsetToFirstIV;
		}
#pragma warning restore 0169

		static IntPtr id_getOffsetToFirstIV;
		/// <summary>
		/// Read-only int from getOffsetToFirstIV. Each read is a new JNI call, and only the method
		/// ID is cached.
		/// </summary>
		public virtual unsafe int OffsetToFirstIV {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='getOffsetToFirstIV' and count(parameter)=0]"
			[Register ("getOffsetToFirstIV", "()I", "GetGetOffsetToFirstIVHandler")]
			get {
				if (id_getOffsetToFirstIV == IntPtr.Zero)
					id_getOffsetToFirstIV = JNIEnv.GetMethodID (class_ref, "getOffsetToFirstIV", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getOffsetToFirstIV);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOffsetToFirstIV", "()I"));
			}
		}

		/// <summary>
		/// Delegate cache for isOverrideTrackEncryptionBoxParameters. A Java boolean maps to the
		/// bool return of the Func.
		/// </summary>
		static Delegate cb_isOverrideTrackEncryptionBoxParameters;
#pragma warning disable 0169
		static Delegate GetIsOverrideTrackEncryptionBoxParametersHandler ()
		{
			if (cb_isOverrideTrackEncryptionBoxParameters == null)
				cb_isOverrideTrackEncryptionBoxParameters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOverrideTrackEncryptionBoxParameters);
			return cb_isOverrideTrackEncryptionBoxParameters;
		}

		static bool n_IsOverrideTrackEncryptionBoxParameters (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OverrideTrackEncryptionBoxParameters;
		}
#pragma warning restore 0169

		static Delegate cb_setOverrideTrackEncryptionBoxParameters_Z;
#pragma warning disable 0169
		static Delegate GetSetOverrideTrackEncryptionBoxParameters_ZHandler ()
		{
			if (cb_setOverrideTrackEncryptionBoxParameters_Z == null)
				cb_setOverrideTrackEncryptionBoxParameters_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetOverrideTrackEncryptionBoxParameters_Z);
			return cb_setOverrideTrackEncryptionBoxParameters_Z;
		}

		/// <summary>
		/// The boolean from Java arrives as b and is passed on to the managed setter.
		/// </summary>
		static void n_SetOverrideTrackEncryptionBoxParameters_Z (IntPtr jnienv, IntPtr native__this, bool b)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OverrideTrackEncryptionBoxParameters = b;
		}
#pragma warning restore 0169

		static IntPtr id_isOverrideTrackEncryptionBoxParameters;
		static IntPtr id_setOverrideTrackEncryptionBoxParameters_Z;
		/// <summary>
		/// Boolean flag backed by isOverrideTrackEncryptionBoxParameters and
		/// setOverrideTrackEncryptionBoxParameters. The Java getter uses the is prefix, and the
		/// signatures are ()Z and (Z)V.
		/// </summary>
		public virtual unsafe bool OverrideTrackEncryptionBoxParameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='isOverrideTrackEncryptionBoxParameters' and count(parameter)=0]"
			[Register ("isOverrideTrackEncryptionBoxParameters", "()Z", "GetIsOverrideTrackEncryptionBoxParametersHandler")]
			get {
				if (id_isOverrideTrackEncryptionBoxParameters == IntPtr.Zero)
					id_isOverrideTrackEncryptionBoxParameters = JNIEnv.GetMethodID (class_ref, "isOverrideTrackEncryptionBoxParameters", "()Z");
				// CallBooleanMethod returns the JNI boolean as a managed bool.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isOverrideTrackEncryptionBoxParameters);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isOverrideTrackEncryptionBoxParameters", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='setOverrideTrackEncryptionBoxParameters' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setOverrideTrackEncryptionBoxParameters", "(Z)V", "GetSetOverrideTrackEncryptionBoxParameters_ZHandler")]
			set {
				if (id_setOverrideTrackEncryptionBoxParameters_Z == IntPtr.Zero)
					id_setOverrideTrackEncryptionBoxParameters_Z = JNIEnv.GetMethodID (class_ref, "setOverrideTrackEncryptionBoxParameters", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setOverrideTrackEncryptionBoxParameters_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOverrideTrackEncryptionBoxParameters", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Delegate cache for getSampleCount callbacks.
		/// </summary>
		static Delegate cb_getSampleCount;
#pragma warning disable 0169
		static Delegate GetGetSampleCountHandler ()
		{
			if (cb_getSampleCount == null)
				cb_getSampleCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSampleCount);
			return cb_getSampleCount;
		}

		static int n_GetSampleCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SampleCount;
		}
#pragma warning restore 0169

		static IntPtr id_getSampleCount;
		/// <summary>
		/// Read-only sample count from getSampleCount, returned as an int.
		/// </summary>
		public virtual unsafe int SampleCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='getSampleCount' and count(parameter)=0]"
			[Register ("getSampleCount", "()I", "GetGetSampleCountHandler")]
			get {
				// The method ID is looked up once and shared by all instances.
				if (id_getSampleCount == IntPtr.Zero)
					id_getSampleCount = JNIEnv.GetMethodID (class_ref, "getSampleCount", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getSampleCount);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleCount", "()I"));
			}
		}

		/// <summary>
		/// Delegate cache for isSubSampleEncryption callbacks.
		/// </summary>
		static Delegate cb_isSubSampleEncryption;
#pragma warning disable 0169
		static Delegate GetIsSubSampleEncryptionHandler ()
		{
			if (cb_isSubSampleEncryption == null)
				cb_isSubSampleEncryption = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSubSampleEncryption);
			return cb_isSubSampleEncryption;
		}

		static bool n_IsSubSampleEncryption (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SubSampleEncryption;
		}
#pragma warning restore 0169

		static Delegate cb_setSubSampleEncryption_Z;
#pragma warning disable 0169
		static Delegate GetSetSubSampleEncryption_ZHandler ()
		{
			if (cb_setSubSampleEncryption_Z == null)
				cb_setSubSampleEncryption_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSubSampleEncryption_Z);
			return cb_setSubSampleEncryption_Z;
		}

		static void n_SetSubSampleEncryption_Z (IntPtr jnienv, IntPtr native__this, bool b)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SubSampleEncryption = b;
		}
#pragma warning restore 0169

		static IntPtr id_isSubSampleEncryption;
		static IntPtr id_setSubSampleEncryption_Z;
		/// <summary>
		/// Boolean flag read with isSubSampleEncryption and written with setSubSampleEncryption,
		/// using the same dispatch rule as the other properties.
		/// </summary>
		public virtual unsafe bool SubSampleEncryption {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='isSubSampleEncryption' and count(parameter)=0]"
			[Register ("isSubSampleEncryption", "()Z", "GetIsSubSampleEncryptionHandler")]
			get {
				if (id_isSubSampleEncryption == IntPtr.Zero)
					id_isSubSampleEncryption = JNIEnv.GetMethodID (class_ref, "isSubSampleEncryption", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isSubSampleEncryption);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isSubSampleEncryption", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='setSubSampleEncryption' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setSubSampleEncryption", "(Z)V", "GetSetSubSampleEncryption_ZHandler")]
			set {
				if (id_setSubSampleEncryption_Z == IntPtr.Zero)
					id_setSubSampleEncryption_Z = JNIEnv.GetMethodID (class_ref, "setSubSampleEncryption", "(Z)V");
				// The bool becomes the only JValue argument of the (Z)V call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSubSampleEncryption_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSubSampleEncryption", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Delegate cache for _parseDetails callbacks. The ByteBuffer arrives as a raw reference.
		/// </summary>
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Wraps the incoming buffer without taking its reference and passes it to the managed
		/// _parseDetails, so a managed subclass can take over parsing.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for _parseDetails, cached on the first call.
		/// </summary>
		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		public override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			// Hands content to the Java _parseDetails as a single object argument. The JValue
			// holds the buffer's existing reference, so this method allocates and frees nothing.
			if (id__parseDetails_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id__parseDetails_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "_parseDetails", "(Ljava/nio/ByteBuffer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (content);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id__parseDetails_Ljava_nio_ByteBuffer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "_parseDetails", "(Ljava/nio/ByteBuffer;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for createEntry callbacks.
		/// </summary>
		static Delegate cb_createEntry;
#pragma warning disable 0169
		static Delegate GetCreateEntryHandler ()
		{
			if (cb_createEntry == null)
				cb_createEntry = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateEntry);
			return cb_createEntry;
		}

		static IntPtr n_CreateEntry (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed CreateEntry result to Java as a new local reference. A managed
			// override therefore decides which Entry object Java receives.
			return JNIEnv.ToLocalJniHandle (__this.CreateEntry ());
		}
#pragma warning restore 0169

		static IntPtr id_createEntry;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='createEntry' and count(parameter)=0]"
		[Register ("createEntry", "()Lcom/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox$Entry;", "GetCreateEntryHandler")]
		public virtual unsafe global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox.Entry CreateEntry ()
		{
			// Looks up createEntry once. The Java object it returns is then wrapped as an Entry
			// that takes over the local reference.
			if (id_createEntry == IntPtr.Zero)
				id_createEntry = JNIEnv.GetMethodID (class_ref, "createEntry", "()Lcom/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox$Entry;");
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox.Entry> (JNIEnv.CallObjectMethod  (Handle, id_createEntry), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox.Entry> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createEntry", "()Lcom/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox$Entry;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for getContent callbacks.
		/// </summary>
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Forwards Java's getContent call to the managed GetContent, with the buffer wrapped
		/// without ownership, so an override can write the content.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			// Protected override that calls the Java getContent with byteBuffer as its only
			// argument. The Java implementation or a managed override decides what is written into
			// the buffer.
			if (id_getContent_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_getContent_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "getContent", "(Ljava/nio/ByteBuffer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (byteBuffer);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_getContent_Ljava_nio_ByteBuffer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContent", "(Ljava/nio/ByteBuffer;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for getKid callbacks.
		/// </summary>
		static Delegate cb_getKid;
#pragma warning disable 0169
		static Delegate GetGetKidHandler ()
		{
			if (cb_getKid == null)
				cb_getKid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKid);
			return cb_getKid;
		}

		static IntPtr n_GetKid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed byte[] from GetKid into a new Java byte array for the Java
			// caller.
			return JNIEnv.NewArray (__this.GetKid ());
		}
#pragma warning restore 0169

		static IntPtr id_getKid;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='getKid' and count(parameter)=0]"
		[Register ("getKid", "()[B", "GetGetKidHandler")]
		public virtual unsafe byte[] GetKid ()
		{
			// Calls getKid, whose signature ()[B returns a Java byte array. GetArray turns it into
			// a managed byte[] and takes ownership of the returned local reference.
			if (id_getKid == IntPtr.Zero)
				id_getKid = JNIEnv.GetMethodID (class_ref, "getKid", "()[B");
			if (GetType () == ThresholdType)
				return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getKid), JniHandleOwnership.TransferLocalRef, typeof (byte));
			else
				return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getKid", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Delegate cache for setKid callbacks.
		/// </summary>
		static Delegate cb_setKid_arrayB;
#pragma warning disable 0169
		static Delegate GetSetKid_arrayBHandler ()
		{
			if (cb_setKid_arrayB == null)
				cb_setKid_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetKid_arrayB);
			return cb_setKid_arrayB;
		}

		static void n_SetKid_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_kid)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a managed byte[] from the Java array passed in, without taking ownership of
			// native_kid.
			byte[] kid = (byte[]) JNIEnv.GetArray (native_kid, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetKid (kid);
			// After the managed setter runs, the managed array is written back into the Java
			// array, so byte changes made by an override reach the Java caller. This step is
			// skipped when the incoming array converted to null.
			if (kid != null)
				JNIEnv.CopyArray (kid, native_kid);
		}
#pragma warning restore 0169

		static IntPtr id_setKid_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='setKid' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setKid", "([B)V", "GetSetKid_arrayBHandler")]
		public virtual unsafe void SetKid (byte[] kid)
		{
			if (id_setKid_arrayB == IntPtr.Zero)
				id_setKid_arrayB = JNIEnv.GetMethodID (class_ref, "setKid", "([B)V");
			// Creates a Java byte array from kid to pass to setKid.
			IntPtr native_kid = JNIEnv.NewArray (kid);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_kid);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setKid_arrayB, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setKid", "([B)V"), __args);
			} finally {
				// Only when kid is non-null is the Java array copied back into kid and its local
				// reference deleted. For example, if the Java setter overwrote the first element,
				// kid[0] holds the new value after SetKid returns.
				if (kid != null) {
					JNIEnv.CopyArray (native_kid, kid);
					JNIEnv.DeleteLocalRef (native_kid);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/class[@name='Entry']"
		[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox$Entry", DoNotGenerateAcw=true)]
		public class Entry : global::Java.Lang.Object {

			/// <summary>
			/// Cached field ID of the Java iv field, whose type is a byte array ([B).
			/// </summary>
			static IntPtr iv_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/class[@name='Entry']/field[@name='iv']"
			[Register ("iv")]
			public global::System.Collections.Generic.IList<byte> Iv {
				// Each read fetches the field again and wraps it in a JavaArray. Ownership of the
				// local reference passes to that wrapper.
				get {
					if (iv_jfieldId == IntPtr.Zero)
						iv_jfieldId = JNIEnv.GetFieldID (class_ref, "iv", "[B");
					return global::Android.Runtime.JavaArray<byte>.FromJniHandle (JNIEnv.GetObjectField (Handle, iv_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Writes a Java array built from value into the iv field. The temporary local
					// reference is deleted afterwards even if SetField throws.
					if (iv_jfieldId == IntPtr.Zero)
						iv_jfieldId = JNIEnv.GetFieldID (class_ref, "iv", "[B");
					IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, iv_jfieldId, native_value);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Cached field ID for the pairs field, typed as java.util.List.
			/// </summary>
			static IntPtr pairs_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/class[@name='Entry']/field[@name='pairs']"
			[Register ("pairs")]
			public global::System.Collections.IList Pairs {
				get {
					if (pairs_jfieldId == IntPtr.Zero)
						pairs_jfieldId = JNIEnv.GetFieldID (class_ref, "pairs", "Ljava/util/List;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, pairs_jfieldId);
					// Returns a non-generic IList that wraps the Java list and takes over its
					// local reference. Element types are not checked here.
					return global::Android.Runtime.JavaList.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (pairs_jfieldId == IntPtr.Zero)
						pairs_jfieldId = JNIEnv.GetFieldID (class_ref, "pairs", "Ljava/util/List;");
					// Converts the managed list into a Java list reference, stores it in pairs,
					// and releases the temporary reference in the finally block.
					IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, pairs_jfieldId, native_value);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Class cache for Entry, resolved with the $-separated JNI name of the nested Java
			/// class.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox$Entry", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Type that decides between virtual and non-virtual dispatch for Entry members.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Entry); }
			}

			/// <summary>
			/// Wraps an existing Java Entry object with the given reference ownership.
			/// </summary>
			protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached ID of Entry's one-argument constructor, which takes the outer box.
			/// </summary>
			static IntPtr id_ctor_Lcom_googlecode_mp4parser_boxes_AbstractSampleEncryptionBox_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/class[@name='Entry']/constructor[@name='Entry' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.boxes.AbstractSampleEncryptionBox']]"
			[Register (".ctor", "(Lcom/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox;)V", "")]
			public unsafe Entry (global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips Java creation when a peer is already attached.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JValue* __args = stackalloc JValue [1];
					// The enclosing box is the only constructor argument. Entry is a Java inner
					// class, so its constructor takes the outer instance.
					__args [0] = new JValue (__self);
					// For a managed subclass, the signature is built from the JNI name of the
					// runtime type's declaring type. A declaring type named
					// com/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox gives
					// (Lcom/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox;)V, the same
					// signature as the cached constructor.
					if (GetType () != typeof (Entry)) {
						SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args),
								JniHandleOwnership.TransferLocalRef);
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args);
						return;
					}

					// Looked up once, then reused for every direct Entry construction.
					if (id_ctor_Lcom_googlecode_mp4parser_boxes_AbstractSampleEncryptionBox_ == IntPtr.Zero)
						id_ctor_Lcom_googlecode_mp4parser_boxes_AbstractSampleEncryptionBox_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox;)V");

					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_googlecode_mp4parser_boxes_AbstractSampleEncryptionBox_, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_googlecode_mp4parser_boxes_AbstractSampleEncryptionBox_, __args);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for getSize callbacks on Entry.
			/// </summary>
			static Delegate cb_getSize;
#pragma warning disable 0169
			static Delegate GetGetSizeHandler ()
			{
				if (cb_getSize == null)
					cb_getSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSize);
				return cb_getSize;
			}

			/// <summary>
			/// Forwards Java's getSize call to the Size property of the managed Entry peer.
			/// </summary>
			static int n_GetSize (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Size;
			}
#pragma warning restore 0169

			static IntPtr id_getSize;
			/// <summary>
			/// Read-only int size of the entry, taken from getSize.
			/// </summary>
			public virtual unsafe int Size {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/class[@name='Entry']/method[@name='getSize' and count(parameter)=0]"
				[Register ("getSize", "()I", "GetGetSizeHandler")]
				get {
					if (id_getSize == IntPtr.Zero)
						id_getSize = JNIEnv.GetMethodID (class_ref, "getSize", "()I");
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getSize);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSize", "()I"));
				}
			}

			/// <summary>
			/// Delegate cache for createPair callbacks. The Func carries the int and long arguments
			/// after the environment and instance pointers.
			/// </summary>
			static Delegate cb_createPair_IJ;
#pragma warning disable 0169
			static Delegate GetCreatePair_IJHandler ()
			{
				if (cb_createPair_IJ == null)
					cb_createPair_IJ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, long, IntPtr>) n_CreatePair_IJ);
				return cb_createPair_IJ;
			}

			/// <summary>
			/// Passes clear and encrypted from Java to the managed CreatePair and returns the
			/// resulting Pair as a new local reference.
			/// </summary>
			static IntPtr n_CreatePair_IJ (IntPtr jnienv, IntPtr native__this, int clear, long encrypted)
			{
				global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.CreatePair (clear, encrypted));
			}
#pragma warning restore 0169

			static IntPtr id_createPair_IJ;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/class[@name='Entry']/method[@name='createPair' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='long']]"
			[Register ("createPair", "(IJ)Lcom/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox$Entry$Pair;", "GetCreatePair_IJHandler")]
			public virtual unsafe global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox.Entry.Pair CreatePair (int clear, long encrypted)
			{
				// Cached lookup of createPair. Its signature (IJ) takes an int and then a long,
				// and it returns a Pair.
				if (id_createPair_IJ == IntPtr.Zero)
					id_createPair_IJ = JNIEnv.GetMethodID (class_ref, "createPair", "(IJ)Lcom/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox$Entry$Pair;");
				// The two JValue slots follow the order in the signature, clear at index 0 and
				// encrypted at index 1. Swapping them would send each value to the wrong
				// parameter.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (clear);
				__args [1] = new JValue (encrypted);
				// The returned Java object is wrapped as a Pair that owns the local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox.Entry.Pair> (JNIEnv.CallObjectMethod  (Handle, id_createPair_IJ, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox.Entry.Pair> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createPair", "(IJ)Lcom/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox$Entry$Pair;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/class[@name='Entry']/class[@name='Pair']"
			[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox$Entry$Pair", DoNotGenerateAcw=true)]
			public class Pair : global::Java.Lang.Object {

				/// <summary>
				/// Cached field ID for the int field clear.
				/// </summary>
				static IntPtr clear_jfieldId;
				// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/class[@name='Entry']/class[@name='Pair']/field[@name='clear']"
				[Register ("clear")]
				public int Clear {
					get {
						if (clear_jfieldId == IntPtr.Zero)
							clear_jfieldId = JNIEnv.GetFieldID (class_ref, "clear", "I");
						// Reads the field directly from the Java object. No method is called, so
						// no virtual dispatch applies.
						return JNIEnv.GetIntField (Handle, clear_jfieldId);
					}
					set {
						if (clear_jfieldId == IntPtr.Zero)
							clear_jfieldId = JNIEnv.GetFieldID (class_ref, "clear", "I");
						// Writes the int straight into the Java field. Nothing on the managed side
						// is cached.
						JNIEnv.SetField (Handle, clear_jfieldId, value);
					}
				}

				/// <summary>
				/// Cached field ID for the long field encrypted, with signature J.
				/// </summary>
				static IntPtr encrypted_jfieldId;
				// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/class[@name='Entry']/class[@name='Pair']/field[@name='encrypted']"
				[Register ("encrypted")]
				public long Encrypted {
					get {
						if (encrypted_jfieldId == IntPtr.Zero)
							encrypted_jfieldId = JNIEnv.GetFieldID (class_ref, "encrypted", "J");
						// Reads the 64-bit field value with GetLongField.
						return JNIEnv.GetLongField (Handle, encrypted_jfieldId);
					}
					set {
						if (encrypted_jfieldId == IntPtr.Zero)
							encrypted_jfieldId = JNIEnv.GetFieldID (class_ref, "encrypted", "J");
						JNIEnv.SetField (Handle, encrypted_jfieldId, value);
					}
				}

				/// <summary>
				/// Class cache for Pair, the class nested two levels inside the box.
				/// </summary>
				internal new static IntPtr java_class_handle;
				internal new static IntPtr class_ref {
					get {
						return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox$Entry$Pair", ref java_class_handle);
					}
				}

				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return typeof (Pair); }
				}

				/// <summary>
				/// Wraps an existing Java Pair with the given reference ownership.
				/// </summary>
				protected Pair (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				static IntPtr id_ctor_Lcom_googlecode_mp4parser_boxes_AbstractSampleEncryptionBox_Entry_IJ;
				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/class[@name='Entry']/class[@name='Pair']/constructor[@name='Pair' and count(parameter)=3 and parameter[1][@type='com.googlecode.mp4parser.boxes.AbstractSampleEncryptionBox.Entry'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
				[Register (".ctor", "(Lcom/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox$Entry;IJ)V", "")]
				public unsafe Pair (global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox.Entry __self, int clear, long encrypted) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// When a peer already exists, no new Java object is made.
					if (Handle != IntPtr.Zero)
						return;

					try {
						// Three arguments in signature order: the enclosing Entry, then clear as
						// int, then encrypted as long.
						JValue* __args = stackalloc JValue [3];
						__args [0] = new JValue (__self);
						__args [1] = new JValue (clear);
						__args [2] = new JValue (encrypted);
						// Subclass path, where the signature comes from the declaring type's JNI
						// name plus IJ. A declaring type named
						// com/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox$Entry gives
						// (Lcom/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox$Entry;IJ)V,
						// which matches the cached constructor.
						if (GetType () != typeof (Pair)) {
							SetHandle (
									global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";IJ)V", __args),
									JniHandleOwnership.TransferLocalRef);
							global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";IJ)V", __args);
							return;
						}

						// Cached constructor ID for direct Pair construction.
						if (id_ctor_Lcom_googlecode_mp4parser_boxes_AbstractSampleEncryptionBox_Entry_IJ == IntPtr.Zero)
							id_ctor_Lcom_googlecode_mp4parser_boxes_AbstractSampleEncryptionBox_Entry_IJ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox$Entry;IJ)V");

						SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_googlecode_mp4parser_boxes_AbstractSampleEncryptionBox_Entry_IJ, __args),
								JniHandleOwnership.TransferLocalRef);
						// Runs the Pair constructor with all three arguments after the handle is
						// bound.
						JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_googlecode_mp4parser_boxes_AbstractSampleEncryptionBox_Entry_IJ, __args);
					} finally {
					}
				}
			}
		}
	}
}
