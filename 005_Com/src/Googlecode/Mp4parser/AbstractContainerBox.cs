/*
 * Exposes the Java AbstractContainerBox to managed code and lets managed subclasses override its
 * box-list, size, parsing and serialization members. Calls flow both ways. Going from managed to
 * Java, a wrapped member caches its Java method ID in a static field. When the instance's exact
 * type is this class, it calls virtually. When the instance is a managed subclass, it calls this
 * class's Java implementation non-virtually, so an override that calls base does not loop back
 * into itself. Going from Java to managed, each Get...Handler builds a delegate once, named in its
 * member's Register attribute, and that delegate's n_ method wraps the JNI arguments and calls the
 * managed virtual member.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='AbstractContainerBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/AbstractContainerBox", DoNotGenerateAcw=true)]
	public abstract class AbstractContainerBox : global::Com.Googlecode.Mp4parser.AbstractBox, global::Com.Coremedia.Iso.Boxes.IContainerBox {
		/// <summary>
		/// Holds the field ID for the Java boxParser field. It stays zero until the first get or
		/// set looks it up, and after that all instances share it.
		/// </summary>
		static IntPtr boxParser_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='AbstractContainerBox']/field[@name='boxParser']"
		[Register ("boxParser")]
		protected global::Com.Coremedia.Iso.IBoxParser BoxParser {
			get {
				if (boxParser_jfieldId == IntPtr.Zero)
					boxParser_jfieldId = JNIEnv.GetFieldID (class_ref, "boxParser", "Lcom/coremedia/iso/BoxParser;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, boxParser_jfieldId);
				// TransferLocalRef hands the local reference returned by GetObjectField to the
				// wrapper, which takes ownership of it, so this getter does not leak a local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser> (__ret, JniHandleOwnership.TransferLocalRef);
			} set {
				if (boxParser_jfieldId == IntPtr.Zero)
					boxParser_jfieldId = JNIEnv.GetFieldID (class_ref, "boxParser", "Lcom/coremedia/iso/BoxParser;");
				// A temporary local reference is made for the value and deleted in finally, even
				// if SetField throws. The Java field keeps its own reference to the object, so
				// deleting the local one does not clear the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, boxParser_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass looks the class up on first use and caches the handle in
				// java_class_handle, so later calls reuse it.
				return JNIEnv.FindClass ("com/googlecode/mp4parser/AbstractContainerBox", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType name the Java class and the managed class whose
			// implementations the member wrappers below call non-virtually when the instance is a
			// managed subclass.
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AbstractContainerBox); }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists, rather than creating a new one.
		/// </summary>
		protected AbstractContainerBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='AbstractContainerBox']/constructor[@name='AbstractContainerBox' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe AbstractContainerBox (string type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java peer may already be attached when the Java side created the object and this
			// constructor is running for it. In that case no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// The type string becomes a local Java string reference, which is deleted in finally
			// after construction. Deleting this local reference does not affect any reference that
			// the Java constructor stored.
			IntPtr native_type = JNIEnv.NewString (type);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_type);
				// For a managed subclass, the instance is created from the Java class generated
				// for GetType(), so Java calls to overridden methods reach the managed overrides.
				if (GetType () != typeof (AbstractContainerBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// FinishCreateInstance runs the Java constructor only after SetHandle has
					// bound the handle. This ordering means the managed peer already exists if the
					// Java constructor calls back into overridden methods.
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
				JNIEnv.DeleteLocalRef (native_type);
			}
		}

		static Delegate cb_getBoxes;
#pragma warning disable 0169
		/// <summary>
		/// Builds the Java-to-managed delegate for getBoxes on the first request and reuses it
		/// afterwards. The runtime finds this method by the name given in the Register attribute on
		/// Boxes.
		/// </summary>
		static Delegate GetGetBoxesHandler ()
		{
			if (cb_getBoxes == null)
				cb_getBoxes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBoxes);
			return cb_getBoxes;
		}

		static IntPtr n_GetBoxes (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the calling Java frame, so
			// the wrapper only borrows it.
			global::Com.Googlecode.Mp4parser.AbstractContainerBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the managed Boxes getter, which a subclass may override, and returns a new
			// local reference to a Java list for the Java caller.
			return JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (__this.Boxes);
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

		static void n_SetBoxes_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_boxes)
		{
			global::Com.Googlecode.Mp4parser.AbstractContainerBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Java list is wrapped without taking ownership and then passed to the
			// managed setter.
			global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox> boxes = JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (native_boxes, JniHandleOwnership.DoNotTransfer);
			__this.Boxes = boxes;
		}
#pragma warning restore 0169

		/// <summary>
		/// These cached IDs serve only the virtual-call path. The non-virtual path looks up the ID
		/// from ThresholdClass on every call.
		/// </summary>
		static IntPtr id_getBoxes;
		static IntPtr id_setBoxes_Ljava_util_List_;
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox> Boxes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='AbstractContainerBox']/method[@name='getBoxes' and count(parameter)=0]"
			[Register ("getBoxes", "()Ljava/util/List;", "GetGetBoxesHandler")]
			get {
				if (id_getBoxes == IntPtr.Zero)
					id_getBoxes = JNIEnv.GetMethodID (class_ref, "getBoxes", "()Ljava/util/List;");

				// When the instance's exact type is this class, a virtual call runs the Java
				// object's own getBoxes. For a managed subclass, a virtual call would dispatch
				// back into the managed override and recurse, so this class's Java implementation
				// is called non-virtually instead. In both branches the JavaList wrapper owns the
				// returned local reference.
				if (GetType () == ThresholdType)
					return JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getBoxes), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoxes", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='AbstractContainerBox']/method[@name='setBoxes' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.coremedia.iso.boxes.Box&gt;']]"
			[Register ("setBoxes", "(Ljava/util/List;)V", "GetSetBoxes_Ljava_util_List_Handler")]
			set {
				if (id_setBoxes_Ljava_util_List_ == IntPtr.Zero)
					id_setBoxes_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setBoxes", "(Ljava/util/List;)V");

				// The managed list is converted to a local Java list reference, which is deleted
				// in finally whether or not the call throws.
				IntPtr native_boxes = JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_boxes);
					// Uses the same dispatch rule as the getter: a virtual call for the exact
					// type, and a non-virtual call to ThresholdClass for subclasses.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setBoxes_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBoxes", "(Ljava/util/List;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_boxes);
				}
			}
		}

		static Delegate cb_getContentSize;
#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Java calls this when getContentSize is invoked on a managed subclass. It returns
		/// whatever the managed ContentSize override computes, and the long value passes back
		/// unchanged.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.AbstractContainerBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		static IntPtr id_getContentSize;
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='AbstractContainerBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");

				// ContentSize is protected, and the same exact-type check chooses between the
				// virtual and the non-virtual call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_getContentSize);
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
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
		/// Returns the managed NumOfBytesToFirstChild value to Java unchanged. No arithmetic is
		/// done on it on either side of this boundary.
		/// </summary>
		static long n_GetNumOfBytesToFirstChild (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.AbstractContainerBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumOfBytesToFirstChild;
		}
#pragma warning restore 0169

		static IntPtr id_getNumOfBytesToFirstChild;
		public virtual unsafe long NumOfBytesToFirstChild {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='AbstractContainerBox']/method[@name='getNumOfBytesToFirstChild' and count(parameter)=0]"
			[Register ("getNumOfBytesToFirstChild", "()J", "GetGetNumOfBytesToFirstChildHandler")]
			get {
				if (id_getNumOfBytesToFirstChild == IntPtr.Zero)
					id_getNumOfBytesToFirstChild = JNIEnv.GetMethodID (class_ref, "getNumOfBytesToFirstChild", "()J");

				// A subclass that overrides NumOfBytesToFirstChild and calls base reaches this
				// class's Java getter through the non-virtual branch, not its own override.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_getNumOfBytesToFirstChild);
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNumOfBytesToFirstChild", "()J"));
			}
		}

		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Googlecode.Mp4parser.AbstractContainerBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The buffer arrives as a borrowed reference and is wrapped without ownership before
			// the managed _parseDetails runs on it.
			global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='AbstractContainerBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		public override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			if (id__parseDetails_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id__parseDetails_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "_parseDetails", "(Ljava/nio/ByteBuffer;)V");

			// One stack-allocated JValue slot matches the single ByteBuffer parameter in the
			// signature, and it is valid only for this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (content);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id__parseDetails_Ljava_nio_ByteBuffer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "_parseDetails", "(Ljava/nio/ByteBuffer;)V"), __args);
		}

		static Delegate cb_addBox_Lcom_coremedia_iso_boxes_Box_;
#pragma warning disable 0169
		static Delegate GetAddBox_Lcom_coremedia_iso_boxes_Box_Handler ()
		{
			if (cb_addBox_Lcom_coremedia_iso_boxes_Box_ == null)
				cb_addBox_Lcom_coremedia_iso_boxes_Box_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddBox_Lcom_coremedia_iso_boxes_Box_);
			return cb_addBox_Lcom_coremedia_iso_boxes_Box_;
		}

		static void n_AddBox_Lcom_coremedia_iso_boxes_Box_ (IntPtr jnienv, IntPtr native__this, IntPtr native_b)
		{
			global::Com.Googlecode.Mp4parser.AbstractContainerBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The box argument is wrapped as IBox without ownership, so the Java caller keeps its
			// reference.
			global::Com.Coremedia.Iso.Boxes.IBox b = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (native_b, JniHandleOwnership.DoNotTransfer);
			__this.AddBox (b);
		}
#pragma warning restore 0169

		static IntPtr id_addBox_Lcom_coremedia_iso_boxes_Box_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='AbstractContainerBox']/method[@name='addBox' and count(parameter)=1 and parameter[1][@type='com.coremedia.iso.boxes.Box']]"
		[Register ("addBox", "(Lcom/coremedia/iso/boxes/Box;)V", "GetAddBox_Lcom_coremedia_iso_boxes_Box_Handler")]
		public virtual unsafe void AddBox (global::Com.Coremedia.Iso.Boxes.IBox b)
		{
			if (id_addBox_Lcom_coremedia_iso_boxes_Box_ == IntPtr.Zero)
				id_addBox_Lcom_coremedia_iso_boxes_Box_ = JNIEnv.GetMethodID (class_ref, "addBox", "(Lcom/coremedia/iso/boxes/Box;)V");

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (b);
			// Adds the box through Java. A subclass override that calls base reaches this class's
			// Java addBox through the non-virtual branch instead of re-entering itself.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_addBox_Lcom_coremedia_iso_boxes_Box_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addBox", "(Lcom/coremedia/iso/boxes/Box;)V"), __args);
		}

		static Delegate cb_getBoxes_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetGetBoxes_Ljava_lang_Class_Handler ()
		{
			if (cb_getBoxes_Ljava_lang_Class_ == null)
				cb_getBoxes_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBoxes_Ljava_lang_Class_);
			return cb_getBoxes_Ljava_lang_Class_;
		}

		static IntPtr n_GetBoxes_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz)
		{
			global::Com.Googlecode.Mp4parser.AbstractContainerBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			// The result of the managed GetBoxes is converted with the non-generic JavaList,
			// because the element type depends on the Class argument at runtime.
			IntPtr __ret = JavaList.ToLocalJniHandle (__this.GetBoxes (clazz));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getBoxes_Ljava_lang_Class_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='AbstractContainerBox']/method[@name='getBoxes' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;T&gt;']]"
		[Register ("getBoxes", "(Ljava/lang/Class;)Ljava/util/List;", "GetGetBoxes_Ljava_lang_Class_Handler")]
		[JavaTypeParameters (new string [] {"T extends com.coremedia.iso.boxes.Box"})]
		public virtual unsafe global::System.Collections.IList GetBoxes (global::Java.Lang.Class clazz)
		{
			if (id_getBoxes_Ljava_lang_Class_ == IntPtr.Zero)
				id_getBoxes_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "getBoxes", "(Ljava/lang/Class;)Ljava/util/List;");

			// clazz selects which box class to collect. The Java type parameter requires it to be
			// a Box subtype, and the untyped IList result holds boxes of that class.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (clazz);
			global::System.Collections.IList __ret;
			if (GetType () == ThresholdType)
				__ret = JavaList.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getBoxes_Ljava_lang_Class_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaList.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoxes", "(Ljava/lang/Class;)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_getBoxes_Ljava_lang_Class_Z;
#pragma warning disable 0169
		static Delegate GetGetBoxes_Ljava_lang_Class_ZHandler ()
		{
			if (cb_getBoxes_Ljava_lang_Class_Z == null)
				cb_getBoxes_Ljava_lang_Class_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_GetBoxes_Ljava_lang_Class_Z);
			return cb_getBoxes_Ljava_lang_Class_Z;
		}

		static IntPtr n_GetBoxes_Ljava_lang_Class_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz, bool recursive)
		{
			global::Com.Googlecode.Mp4parser.AbstractContainerBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			// Both arguments are forwarded to the managed overload, so a subclass override sees
			// the same class and recursive flag that Java passed.
			IntPtr __ret = JavaList.ToLocalJniHandle (__this.GetBoxes (clazz, recursive));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getBoxes_Ljava_lang_Class_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='AbstractContainerBox']/method[@name='getBoxes' and count(parameter)=2 and parameter[1][@type='java.lang.Class&lt;T&gt;'] and parameter[2][@type='boolean']]"
		[Register ("getBoxes", "(Ljava/lang/Class;Z)Ljava/util/List;", "GetGetBoxes_Ljava_lang_Class_ZHandler")]
		[JavaTypeParameters (new string [] {"T extends com.coremedia.iso.boxes.Box"})]
		public virtual unsafe global::System.Collections.IList GetBoxes (global::Java.Lang.Class clazz, bool recursive)
		{
			if (id_getBoxes_Ljava_lang_Class_Z == IntPtr.Zero)
				id_getBoxes_Ljava_lang_Class_Z = JNIEnv.GetMethodID (class_ref, "getBoxes", "(Ljava/lang/Class;Z)Ljava/util/List;");

			// Two slots are filled in the signature's order: the Class first, then the recursive
			// flag, passed as a JNI boolean. The slot order must match "(Ljava/lang/Class;Z)".
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (clazz);
			__args [1] = new JValue (recursive);
			global::System.Collections.IList __ret;
			// In either branch, ownership of the returned list's local reference passes to the
			// JavaList wrapper.
			if (GetType () == ThresholdType)
				__ret = JavaList.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getBoxes_Ljava_lang_Class_Z, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaList.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoxes", "(Ljava/lang/Class;Z)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Googlecode.Mp4parser.AbstractContainerBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the destination buffer without ownership and passes it to the managed
			// GetContent, which a subclass may override.
			global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='AbstractContainerBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			if (id_getContent_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_getContent_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "getContent", "(Ljava/nio/ByteBuffer;)V");

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (byteBuffer);
			// GetContent is protected, so only this class and its subclasses reach Java through
			// this path, using the same exact-type dispatch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_getContent_Ljava_nio_ByteBuffer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContent", "(Ljava/nio/ByteBuffer;)V"), __args);
		}

		static IntPtr id_parseChildBoxes_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='AbstractContainerBox']/method[@name='parseChildBoxes' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("parseChildBoxes", "(Ljava/nio/ByteBuffer;)V", "")]
		protected unsafe void ParseChildBoxes (global::Java.Nio.ByteBuffer content)
		{
			// This method is registered with an empty connector and is not virtual in C#. Java
			// therefore never calls into managed code for it, and it always makes a plain virtual
			// Java call without the exact-type check.
			if (id_parseChildBoxes_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_parseChildBoxes_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "parseChildBoxes", "(Ljava/nio/ByteBuffer;)V");

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (content);
			JNIEnv.CallVoidMethod (Handle, id_parseChildBoxes_Ljava_nio_ByteBuffer_, __args);
		}

		static Delegate cb_removeBox_Lcom_coremedia_iso_boxes_Box_;
#pragma warning disable 0169
		static Delegate GetRemoveBox_Lcom_coremedia_iso_boxes_Box_Handler ()
		{
			if (cb_removeBox_Lcom_coremedia_iso_boxes_Box_ == null)
				cb_removeBox_Lcom_coremedia_iso_boxes_Box_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveBox_Lcom_coremedia_iso_boxes_Box_);
			return cb_removeBox_Lcom_coremedia_iso_boxes_Box_;
		}

		static void n_RemoveBox_Lcom_coremedia_iso_boxes_Box_ (IntPtr jnienv, IntPtr native__this, IntPtr native_b)
		{
			global::Com.Googlecode.Mp4parser.AbstractContainerBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.AbstractContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.Boxes.IBox b = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (native_b, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's removeBox call to the managed RemoveBox, which a subclass may
			// override.
			__this.RemoveBox (b);
		}
#pragma warning restore 0169

		static IntPtr id_removeBox_Lcom_coremedia_iso_boxes_Box_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='AbstractContainerBox']/method[@name='removeBox' and count(parameter)=1 and parameter[1][@type='com.coremedia.iso.boxes.Box']]"
		[Register ("removeBox", "(Lcom/coremedia/iso/boxes/Box;)V", "GetRemoveBox_Lcom_coremedia_iso_boxes_Box_Handler")]
		public virtual unsafe void RemoveBox (global::Com.Coremedia.Iso.Boxes.IBox b)
		{
			if (id_removeBox_Lcom_coremedia_iso_boxes_Box_ == IntPtr.Zero)
				id_removeBox_Lcom_coremedia_iso_boxes_Box_ = JNIEnv.GetMethodID (class_ref, "removeBox", "(Lcom/coremedia/iso/boxes/Box;)V");

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (b);
			// Uses the same dispatch as AddBox: a virtual call for the exact type, and a
			// non-virtual call to ThresholdClass's removeBox for managed subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_removeBox_Lcom_coremedia_iso_boxes_Box_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeBox", "(Lcom/coremedia/iso/boxes/Box;)V"), __args);
		}

		static IntPtr id_writeChildBoxes_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='AbstractContainerBox']/method[@name='writeChildBoxes' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("writeChildBoxes", "(Ljava/nio/ByteBuffer;)V", "")]
		protected unsafe void WriteChildBoxes (global::Java.Nio.ByteBuffer bb)
		{
			// Like ParseChildBoxes, this offers no managed override point and always calls Java
			// virtually on the peer. The buffer's handle is passed without creating or deleting a
			// reference.
			if (id_writeChildBoxes_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_writeChildBoxes_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "writeChildBoxes", "(Ljava/nio/ByteBuffer;)V");

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (bb);
			JNIEnv.CallVoidMethod (Handle, id_writeChildBoxes_Ljava_nio_ByteBuffer_, __args);
		}
	}
}
