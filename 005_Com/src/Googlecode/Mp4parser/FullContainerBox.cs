/*
 * Exposes a Java box class that holds a list of child boxes to managed code through JNI. Members
 * cache their Java method ID in a static field on first use, pack arguments into a stack-allocated
 * JValue array and call into Java on this object's Handle. The static n_ functions run the other
 * way: Java calls land there and are forwarded to the managed member, which may be a subclass
 * override. Most calls compare GetType() with ThresholdType to choose virtual or nonvirtual
 * dispatch, and any local references made for arguments are released in finally blocks.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser
{
    /// <summary>
    /// Abstract wrapper mapped to the Java class named in Register. DoNotGenerateAcw means no Java
    /// callable wrapper is produced for this type itself.
    /// </summary>
    [global::Android.Runtime.Register("com/googlecode/mp4parser/FullContainerBox", DoNotGenerateAcw = true)]
    public abstract class FullContainerBox : global::Com.Googlecode.Mp4parser.AbstractFullBox, global::Com.Coremedia.Iso.Boxes.IContainerBox, global::Com.Coremedia.Iso.Boxes.IBox
    {
        /// <summary>
        /// Class handle shared by every instance, filled in by FindClass the first time class_ref
        /// is read and reused after that.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                // Passing the field by ref lets FindClass store the handle once, so later reads
                // skip the lookup.
                return JNIEnv.FindClass ("com/googlecode/mp4parser/FullContainerBox", ref java_class_handle);
            }
        }

        /// <summary>
        /// The Java class whose implementation the nonvirtual calls below target when the instance
        /// is a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with GetType() in each dispatching member; a mismatch means the instance is a
        /// managed subclass of this wrapper.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (FullContainerBox); }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer tells the base class whether this wrapper
        /// takes ownership of that reference.
        /// </summary>
        protected FullContainerBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static IntPtr id_ctor_Ljava_lang_String_;
        [Register (".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe FullContainerBox (string type)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java peer is already attached, so creating another Java
            // object here would leave two.
            if (Handle != IntPtr.Zero)
                return;

            // Java copy of type; it is a local reference, freed in the finally block whether or
            // not construction throws.
            IntPtr native_type = JNIEnv.NewString (type);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_type);
                // For a managed subclass the Java object is created from the subclass's own
                // registered Java type, so Java-side calls to overridden methods come back to
                // managed code.
                if (GetType () != typeof (FullContainerBox)) {
                    SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", __args),
                            JniHandleOwnership.TransferLocalRef);
                    // Creation is split so that SetHandle runs before the Java constructor does,
                    // letting callbacks made during construction find this managed object.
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

        /// <summary>
        /// Delegate for Java's getBoxes, built on first request and cached; the Register attribute
        /// on the Boxes getter names GetGetBoxesHandler as its source.
        /// </summary>
        static Delegate cb_getBoxes;
        static Delegate GetGetBoxesHandler ()
        {
            if (cb_getBoxes == null)
                cb_getBoxes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBoxes);
            return cb_getBoxes;
        }

        /// <summary>
        /// Entry point for Java calls to getBoxes. It finds the managed peer without taking
        /// ownership of the borrowed reference, reads Boxes, which may be a subclass override, and
        /// returns a new local list reference to Java.
        /// </summary>
        static IntPtr n_GetBoxes (IntPtr jnienv, IntPtr native__this)
        {
            FullContainerBox __this = global::Java.Lang.Object.GetObject<FullContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (__this.Boxes);
        }

        static Delegate cb_setBoxes_Ljava_util_List_;
        static Delegate GetSetBoxes_Ljava_util_List_Handler ()
        {
            if (cb_setBoxes_Ljava_util_List_ == null)
                cb_setBoxes_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBoxes_Ljava_util_List_);
            return cb_setBoxes_Ljava_util_List_;
        }

        /// <summary>
        /// Entry point for Java calls to setBoxes. The incoming Java List is wrapped as a managed
        /// IList without taking ownership, then assigned through the Boxes setter.
        /// </summary>
        static void n_SetBoxes_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_boxes)
        {
            FullContainerBox __this = global::Java.Lang.Object.GetObject<FullContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IList<global::Com.Coremedia.Iso.Boxes.IBox> boxes = JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (native_boxes, JniHandleOwnership.DoNotTransfer);
            __this.Boxes = boxes;
        }

        static IntPtr id_getBoxes;
        static IntPtr id_setBoxes_Ljava_util_List_;
        /// <summary>
        /// Children of this container, read and written through Java's getBoxes and setBoxes.
        /// </summary>
        public virtual unsafe IList<global::Com.Coremedia.Iso.Boxes.IBox> Boxes {
            [Register ("getBoxes", "()Ljava/util/List;", "GetGetBoxesHandler")]
            get {
                if (id_getBoxes == IntPtr.Zero)
                    id_getBoxes = JNIEnv.GetMethodID (class_ref, "getBoxes", "()Ljava/util/List;");
                // Example: a subclass overriding Boxes and calling base.Boxes arrives here with
                // GetType() different from ThresholdType. A virtual call would let Java dispatch
                // back into the subclass override and recurse, so the nonvirtual call runs this
                // class's Java getBoxes instead. That path's method ID is looked up on each call
                // rather than cached.
                if (GetType () == ThresholdType)
                    return JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getBoxes), JniHandleOwnership.TransferLocalRef);
                else
                    return JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoxes", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setBoxes", "(Ljava/util/List;)V", "GetSetBoxes_Ljava_util_List_Handler")]
            set {
                if (id_setBoxes_Ljava_util_List_ == IntPtr.Zero)
                    id_setBoxes_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setBoxes", "(Ljava/util/List;)V");
                // The managed list is turned into a local Java list reference; the finally block
                // deletes it after the call, even if the call throws.
                IntPtr native_value = JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (value);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_value);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setBoxes_Ljava_util_List_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBoxes", "(Ljava/util/List;)V"), __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached delegate that binds Java's getContentSize to n_GetContentSize.
        /// </summary>
        static Delegate cb_getContentSize;
        static Delegate GetGetContentSizeHandler ()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
            return cb_getContentSize;
        }

        /// <summary>
        /// Java call into getContentSize, forwarded to the managed ContentSize, which may be a
        /// subclass override.
        /// </summary>
        static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
        {
            FullContainerBox __this = global::Java.Lang.Object.GetObject<FullContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ContentSize;
        }

        static IntPtr id_getContentSize;
        /// <summary>
        /// Overrides the base wrapper's member; the Java getter returns a long, matching the "()J"
        /// signature.
        /// </summary>
        protected override long ContentSize {
            [Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
            get {
                if (id_getContentSize == IntPtr.Zero)
                    id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallLongMethod (Handle, id_getContentSize);
                else
                    return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
            }
        }

        static Delegate cb_getNumOfBytesToFirstChild;
        static Delegate GetGetNumOfBytesToFirstChildHandler ()
        {
            if (cb_getNumOfBytesToFirstChild == null)
                cb_getNumOfBytesToFirstChild = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetNumOfBytesToFirstChild);
            return cb_getNumOfBytesToFirstChild;
        }

        /// <summary>
        /// Java call into getNumOfBytesToFirstChild, forwarded to the managed property.
        /// </summary>
        static long n_GetNumOfBytesToFirstChild (IntPtr jnienv, IntPtr native__this)
        {
            FullContainerBox __this = global::Java.Lang.Object.GetObject<FullContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.NumOfBytesToFirstChild;
        }

        static IntPtr id_getNumOfBytesToFirstChild;
        /// <summary>
        /// Read from Java's getNumOfBytesToFirstChild, using the same virtual or nonvirtual choice
        /// as Boxes.
        /// </summary>
        public virtual long NumOfBytesToFirstChild {
            [Register ("getNumOfBytesToFirstChild", "()J", "GetGetNumOfBytesToFirstChildHandler")]
            get {
                if (id_getNumOfBytesToFirstChild == IntPtr.Zero)
                    id_getNumOfBytesToFirstChild = JNIEnv.GetMethodID (class_ref, "getNumOfBytesToFirstChild", "()J");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallLongMethod (Handle, id_getNumOfBytesToFirstChild);
                else
                    return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNumOfBytesToFirstChild", "()J"));
            }
        }

        static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
        static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
        {
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Java call into _parseDetails; the ByteBuffer reference is borrowed, so neither wrapper
        /// takes ownership.
        /// </summary>
        static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
        {
            FullContainerBox __this = global::Java.Lang.Object.GetObject<FullContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
            __this._parseDetails (content);
        }

        static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
        [Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
        public override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
        {
            if (id__parseDetails_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
                id__parseDetails_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "_parseDetails", "(Ljava/nio/ByteBuffer;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (content);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id__parseDetails_Ljava_nio_ByteBuffer_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "_parseDetails", "(Ljava/nio/ByteBuffer;)V"), __args);
        }

        static Delegate cb_addBox_Lcom_coremedia_iso_boxes_Box_;
        static Delegate GetAddBox_Lcom_coremedia_iso_boxes_Box_Handler ()
        {
            if (cb_addBox_Lcom_coremedia_iso_boxes_Box_ == null)
                cb_addBox_Lcom_coremedia_iso_boxes_Box_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddBox_Lcom_coremedia_iso_boxes_Box_);
            return cb_addBox_Lcom_coremedia_iso_boxes_Box_;
        }

        /// <summary>
        /// Java call into addBox; the box reference is wrapped without transfer, then handed to
        /// AddBox.
        /// </summary>
        static void n_AddBox_Lcom_coremedia_iso_boxes_Box_ (IntPtr jnienv, IntPtr native__this, IntPtr native_b)
        {
            FullContainerBox __this = global::Java.Lang.Object.GetObject<FullContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Coremedia.Iso.Boxes.IBox b = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (native_b, JniHandleOwnership.DoNotTransfer);
            __this.AddBox (b);
        }

        static IntPtr id_addBox_Lcom_coremedia_iso_boxes_Box_;
        [Register ("addBox", "(Lcom/coremedia/iso/boxes/Box;)V", "GetAddBox_Lcom_coremedia_iso_boxes_Box_Handler")]
        public virtual unsafe void AddBox (global::Com.Coremedia.Iso.Boxes.IBox b)
        {
            if (id_addBox_Lcom_coremedia_iso_boxes_Box_ == IntPtr.Zero)
                id_addBox_Lcom_coremedia_iso_boxes_Box_ = JNIEnv.GetMethodID (class_ref, "addBox", "(Lcom/coremedia/iso/boxes/Box;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (b);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_addBox_Lcom_coremedia_iso_boxes_Box_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addBox", "(Lcom/coremedia/iso/boxes/Box;)V"), __args);
        }

        static Delegate cb_getBoxes_Ljava_lang_Class_;
        static Delegate GetGetBoxes_Ljava_lang_Class_Handler ()
        {
            if (cb_getBoxes_Ljava_lang_Class_ == null)
                cb_getBoxes_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBoxes_Ljava_lang_Class_);
            return cb_getBoxes_Ljava_lang_Class_;
        }

        /// <summary>
        /// Java call into getBoxes(Class); the managed result is turned into a fresh local list
        /// reference for Java.
        /// </summary>
        static IntPtr n_GetBoxes_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz)
        {
            FullContainerBox __this = global::Java.Lang.Object.GetObject<FullContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JavaList.ToLocalJniHandle (__this.GetBoxes (clazz));
            return __ret;
        }

        static IntPtr id_getBoxes_Ljava_lang_Class_;
        [global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.coremedia.iso.boxes.Box"})]
        [Register ("getBoxes", "(Ljava/lang/Class;)Ljava/util/List;", "GetGetBoxes_Ljava_lang_Class_Handler")]
        public virtual unsafe global::System.Collections.IList GetBoxes (global::Java.Lang.Class clazz)
        {
            if (id_getBoxes_Ljava_lang_Class_ == IntPtr.Zero)
                id_getBoxes_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "getBoxes", "(Ljava/lang/Class;)Ljava/util/List;");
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
        static Delegate GetGetBoxes_Ljava_lang_Class_ZHandler ()
        {
            if (cb_getBoxes_Ljava_lang_Class_Z == null)
                cb_getBoxes_Ljava_lang_Class_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_GetBoxes_Ljava_lang_Class_Z);
            return cb_getBoxes_Ljava_lang_Class_Z;
        }

        /// <summary>
        /// Java call into the two-argument getBoxes; the boolean arrives as a plain value and needs
        /// no conversion.
        /// </summary>
        static IntPtr n_GetBoxes_Ljava_lang_Class_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz, bool recursive)
        {
            FullContainerBox __this = global::Java.Lang.Object.GetObject<FullContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JavaList.ToLocalJniHandle (__this.GetBoxes (clazz, recursive));
            return __ret;
        }

        static IntPtr id_getBoxes_Ljava_lang_Class_Z;
        [Register ("getBoxes", "(Ljava/lang/Class;Z)Ljava/util/List;", "GetGetBoxes_Ljava_lang_Class_ZHandler")]
        [global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.coremedia.iso.boxes.Box"})]
        public virtual unsafe global::System.Collections.IList GetBoxes (global::Java.Lang.Class clazz, bool recursive)
        {
            if (id_getBoxes_Ljava_lang_Class_Z == IntPtr.Zero)
                id_getBoxes_Ljava_lang_Class_Z = JNIEnv.GetMethodID (class_ref, "getBoxes", "(Ljava/lang/Class;Z)Ljava/util/List;");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (clazz);
            __args [1] = new JValue (recursive);

            global::System.Collections.IList __ret;
            if (GetType () == ThresholdType)
                __ret = JavaList.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getBoxes_Ljava_lang_Class_Z, __args), JniHandleOwnership.TransferLocalRef);
            else
                __ret = JavaList.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoxes", "(Ljava/lang/Class;Z)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }

        static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Java call into getContent; forwards the borrowed ByteBuffer to the managed GetContent.
        /// </summary>
        static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
        {
            FullContainerBox __this = global::Java.Lang.Object.GetObject<FullContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
            __this.GetContent (byteBuffer);
        }

        static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
        [Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
        {
            if (id_getContent_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
                id_getContent_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "getContent", "(Ljava/nio/ByteBuffer;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (byteBuffer);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_getContent_Ljava_nio_ByteBuffer_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContent", "(Ljava/nio/ByteBuffer;)V"), __args);
        }

        static IntPtr id_parseChildBoxes_Ljava_nio_ByteBuffer_;
        [Register ("parseChildBoxes", "(Ljava/nio/ByteBuffer;)V", "")]
        protected unsafe void ParseChildBoxes (global::Java.Nio.ByteBuffer content)
        {
            if (id_parseChildBoxes_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
                id_parseChildBoxes_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "parseChildBoxes", "(Ljava/nio/ByteBuffer;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (content);
            JNIEnv.CallVoidMethod (Handle, id_parseChildBoxes_Ljava_nio_ByteBuffer_, __args);
        }

        static Delegate cb_removeBox_Lcom_coremedia_iso_boxes_Box_;
        static Delegate GetRemoveBox_Lcom_coremedia_iso_boxes_Box_Handler ()
        {
            if (cb_removeBox_Lcom_coremedia_iso_boxes_Box_ == null)
                cb_removeBox_Lcom_coremedia_iso_boxes_Box_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveBox_Lcom_coremedia_iso_boxes_Box_);
            return cb_removeBox_Lcom_coremedia_iso_boxes_Box_;
        }

        /// <summary>
        /// Java call into removeBox; the box reference is borrowed and forwarded to RemoveBox.
        /// </summary>
        static void n_RemoveBox_Lcom_coremedia_iso_boxes_Box_ (IntPtr jnienv, IntPtr native__this, IntPtr native_b)
        {
            FullContainerBox __this = global::Java.Lang.Object.GetObject<FullContainerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Coremedia.Iso.Boxes.IBox b = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (native_b, JniHandleOwnership.DoNotTransfer);
            __this.RemoveBox (b);
        }

        static IntPtr id_removeBox_Lcom_coremedia_iso_boxes_Box_;
        [Register ("removeBox", "(Lcom/coremedia/iso/boxes/Box;)V", "GetRemoveBox_Lcom_coremedia_iso_boxes_Box_Handler")]
        public virtual unsafe void RemoveBox (global::Com.Coremedia.Iso.Boxes.IBox b)
        {
            if (id_removeBox_Lcom_coremedia_iso_boxes_Box_ == IntPtr.Zero)
                id_removeBox_Lcom_coremedia_iso_boxes_Box_ = JNIEnv.GetMethodID (class_ref, "removeBox", "(Lcom/coremedia/iso/boxes/Box;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (b);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_removeBox_Lcom_coremedia_iso_boxes_Box_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeBox", "(Lcom/coremedia/iso/boxes/Box;)V"), __args);
        }

        static IntPtr id_writeChildBoxes_Ljava_nio_ByteBuffer_;
        [Register ("writeChildBoxes", "(Ljava/nio/ByteBuffer;)V", "")]
        protected unsafe void WriteChildBoxes (global::Java.Nio.ByteBuffer bb)
        {
            if (id_writeChildBoxes_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
                id_writeChildBoxes_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "writeChildBoxes", "(Ljava/nio/ByteBuffer;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (bb);
            JNIEnv.CallVoidMethod (Handle, id_writeChildBoxes_Ljava_nio_ByteBuffer_, __args);
        }
    }
}
