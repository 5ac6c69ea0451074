/*
 * Wraps a Java MP4 track object so managed code can read its samples, timing tables, boxes and
 * metadata, with every member forwarding to the Java instance through JNI. Each member caches its
 * JNI method ID in a static field on first use. It then calls virtually when the runtime type is
 * exactly this class, and non-virtually against the Java class for a managed subclass, so a
 * subclass calling the base member does not dispatch back into its own override. In the other
 * direction, each Get...Handler builds and caches a delegate to an n_ static that Java can invoke.
 * That static finds the managed wrapper, reads the matching managed member and turns the result
 * into a local JNI reference. Results coming back from Java use TransferLocalRef, so the managed
 * side takes over each returned local reference.
 */
namespace Com.Googlecode.Mp4parser.Authoring
{
    /// <summary>
    /// Binds this type to the Java class of that name; DoNotGenerateAcw means no Android callable
    /// wrapper is generated, because the Java class already exists in the bound library.
    /// </summary>
    [Android.Runtime.Register("com/googlecode/mp4parser/authoring/Mp4TrackImpl", DoNotGenerateAcw = true)]
    public class Mp4TrackImpl : AbstractTrack
    {
        /// <summary>
        /// Cached global handle to the Java class, zero until class_ref is first read; `new` hides
        /// the base class's field so this type looks up its own Java class.
        /// </summary>
        internal static new System.IntPtr java_class_handle;
        /// <summary>
        /// Every JNI method lookup in this class goes through this property, so the class is
        /// resolved on first use and reused afterwards.
        /// </summary>
        internal static new System.IntPtr class_ref
        {
            // FindClass looks the class up only while the referenced handle is zero and stores it
            // there, so later reads return the cached handle.
            get => Android.Runtime.JNIEnv.FindClass("com/googlecode/mp4parser/authoring/Mp4TrackImpl", ref Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl.java_class_handle);
        }

        /// <summary>
        /// Java class used as the target of non-virtual calls when the runtime type is a managed
        /// subclass; here it is the same class as class_ref.
        /// </summary>
        protected override System.IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Each member compares GetType() with this value to choose between a plain virtual JNI
        /// call and a non-virtual one.
        /// </summary>
        protected override System.Type ThresholdType
        {
            get { return typeof (Mp4TrackImpl); }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer says whether
        /// this wrapper takes ownership of javaReference.
        /// </summary>
        protected Mp4TrackImpl(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Constructor method ID, looked up once on the first direct construction and then shared
        /// by all later ones.
        /// </summary>
        static System.IntPtr id_ctor_Lcom_coremedia_iso_boxes_TrackBox_;

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Mp4TrackImpl']/constructor[@name='Mp4TrackImpl' and count(parameter)=1 and parameter[1][@type='com.coremedia.iso.boxes.TrackBox']]"
        [Android.Runtime.Register(".ctor", "(Lcom/coremedia/iso/boxes/TrackBox;)V", "")]
        public unsafe Mp4TrackImpl(Com.Coremedia.Iso.Boxes.TrackBox trackBox) : base(System.IntPtr.Zero, (Android.Runtime.JniHandleOwnership) 0)
        {
            // The base call passes IntPtr.Zero, so Handle is already set here only if a Java peer
            // was bound before this body ran; returning keeps a second Java object from being
            // created.
            if (this.Handle != System.IntPtr.Zero)
                return;

            // One JNI argument slot on the stack, holding the TrackBox reference; both the Start
            // and Finish calls below read the same slot.
            Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue[1];
            __args [0] = new Android.Runtime.JValue (trackBox);
            // A managed subclass must be created from its own Java type, looked up from the
            // runtime type and the signature, so Java-side calls reach its overrides; the cached
            // constructor ID belongs to this class only and is not used for it.
            if (this.GetType () != typeof (Mp4TrackImpl)) {
                // StartCreateInstance allocates the Java object, and SetHandle with
                // TransferLocalRef makes this wrapper own the returned local reference.
                this.SetHandle (Android.Runtime.JNIEnv.StartCreateInstance (this.GetType (), "(Lcom/coremedia/iso/boxes/TrackBox;)V", __args), Android.Runtime.JniHandleOwnership.TransferLocalRef);
                // The Java constructor runs only now, after the handle is stored, so the new Java
                // object is already bound to this wrapper while it is being built.
                Android.Runtime.JNIEnv.FinishCreateInstance (this.Handle, "(Lcom/coremedia/iso/boxes/TrackBox;)V", __args);
                return;
            }

            // Lookup by the special name "<init>" plus the JNI signature; two threads that both
            // see zero here each store the same ID.
            if (id_ctor_Lcom_coremedia_iso_boxes_TrackBox_ == System.IntPtr.Zero)
                id_ctor_Lcom_coremedia_iso_boxes_TrackBox_ = Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/coremedia/iso/boxes/TrackBox;)V");
            // Same two-step creation as the subclass path, but against the cached class and
            // constructor ID instead of a runtime-type lookup.
            this.SetHandle (Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_coremedia_iso_boxes_TrackBox_, __args), Android.Runtime.JniHandleOwnership.TransferLocalRef);
            Android.Runtime.JNIEnv.FinishCreateInstance (this.Handle, class_ref, id_ctor_Lcom_coremedia_iso_boxes_TrackBox_, __args);
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed call of getCompositionTimeEntries; null until
        /// the handler method first runs.
        /// </summary>
        static System.Delegate cb_getCompositionTimeEntries;
#pragma warning disable 0169
        /// <summary>
        /// Named as the third argument of the getter's Register attribute; the runtime calls it
        /// while registering native methods, and it builds the delegate only once and then reuses
        /// it.
        /// </summary>
        static System.Delegate GetGetCompositionTimeEntriesHandler()
        {
            if (cb_getCompositionTimeEntries == null)
                cb_getCompositionTimeEntries = Android.Runtime.JNINativeWrapper.CreateDelegate((System.Func<System.IntPtr, System.IntPtr, System.IntPtr>) n_GetCompositionTimeEntries);
            return cb_getCompositionTimeEntries;
        }
        /// <summary>
        /// Entry point Java calls when a managed override must answer getCompositionTimeEntries;
        /// jnienv and native__this come from the JNI caller.
        /// </summary>
        static System.IntPtr n_GetCompositionTimeEntries(System.IntPtr jnienv, System.IntPtr native__this)
        {
            // DoNotTransfer because native__this is borrowed from the caller; the wrapper must not
            // release it.
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Reads the managed property, which may be a subclass override, and turns the returned
            // IList into a Java list local reference for the caller.
            return Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.ToLocalJniHandle (__this.CompositionTimeEntries);
        }
#pragma warning restore 0169
        /// <summary>
        /// Cached ID of getCompositionTimeEntries; the property it serves returns the Java list
        /// wrapped as a managed IList of composition-time entries.
        /// </summary>
        static System.IntPtr id_getCompositionTimeEntries;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Mp4TrackImpl']/method[@name='getCompositionTimeEntries' and count(parameter)=0]"
        public override unsafe System.Collections.Generic.IList<Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry> CompositionTimeEntries
        {
            [Android.Runtime.Register("getCompositionTimeEntries", "()Ljava/util/List;", "GetGetCompositionTimeEntriesHandler")]
            get
            {
                // Resolved against class_ref on first access; later calls skip the lookup.
                if (id_getCompositionTimeEntries == System.IntPtr.Zero)
                    id_getCompositionTimeEntries = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getCompositionTimeEntries", "()Ljava/util/List;");
                // Exact-type match calls virtually with the cached ID; otherwise the non-virtual
                // branch calls ThresholdClass's implementation and looks the ID up again on every
                // call.
                if (((object) this).GetType () == ThresholdType)
                    return Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.FromJniHandle (Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getCompositionTimeEntries), Android.Runtime.JniHandleOwnership.TransferLocalRef);
                else
                    return Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.FromJniHandle (Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getCompositionTimeEntries", "()Ljava/util/List;")), Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for Java calling getDecodingTimeEntries into managed code.
        /// </summary>
        static System.Delegate cb_getDecodingTimeEntries;
#pragma warning disable 0169
        /// <summary>
        /// Returns one shared delegate however often the runtime asks for it.
        /// </summary>
        static System.Delegate GetGetDecodingTimeEntriesHandler()
        {
            if (cb_getDecodingTimeEntries == null)
                cb_getDecodingTimeEntries = Android.Runtime.JNINativeWrapper.CreateDelegate((System.Func<System.IntPtr, System.IntPtr, System.IntPtr>) n_GetDecodingTimeEntries);
            return cb_getDecodingTimeEntries;
        }
        /// <summary>
        /// Callback side of DecodingTimeEntries; it runs whatever managed override exists and hands
        /// the result to Java.
        /// </summary>
        static System.IntPtr n_GetDecodingTimeEntries(System.IntPtr jnienv, System.IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The managed list of time-to-sample entries becomes a new Java list local reference
            // returned to the JNI caller.
            return Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.TimeToSampleBox.Entry>.ToLocalJniHandle (__this.DecodingTimeEntries);
        }
#pragma warning restore 0169
        /// <summary>
        /// Cached ID for getDecodingTimeEntries, whose result is wrapped as a managed IList of
        /// decoding-time entries.
        /// </summary>
        static System.IntPtr id_getDecodingTimeEntries;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Mp4TrackImpl']/method[@name='getDecodingTimeEntries' and count(parameter)=0]"
        public override unsafe System.Collections.Generic.IList<Com.Coremedia.Iso.Boxes.TimeToSampleBox.Entry> DecodingTimeEntries
        {
            [Android.Runtime.Register("getDecodingTimeEntries", "()Ljava/util/List;", "GetGetDecodingTimeEntriesHandler")]
            get
            {
                if (id_getDecodingTimeEntries == System.IntPtr.Zero)
                    id_getDecodingTimeEntries = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getDecodingTimeEntries", "()Ljava/util/List;");
                // Same dispatch rule as CompositionTimeEntries: virtual for this exact type,
                // non-virtual through ThresholdClass for subclasses.
                if (((object) this).GetType () == ThresholdType)
                    return Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.TimeToSampleBox.Entry>.FromJniHandle (Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getDecodingTimeEntries), Android.Runtime.JniHandleOwnership.TransferLocalRef);
                else
                    return Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.TimeToSampleBox.Entry>.FromJniHandle (Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getDecodingTimeEntries", "()Ljava/util/List;")), Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for Java calling getHandler into managed code.
        /// </summary>
        static System.Delegate cb_getHandler;
#pragma warning disable 0169
        static System.Delegate GetGetHandlerHandler()
        {
            if (cb_getHandler == null)
                cb_getHandler = Android.Runtime.JNINativeWrapper.CreateDelegate((System.Func<System.IntPtr, System.IntPtr, System.IntPtr>) n_GetHandler);
            return cb_getHandler;
        }
        /// <summary>
        /// Callback side of Handler; the managed string result must become a Java string before it
        /// can cross back.
        /// </summary>
        static System.IntPtr n_GetHandler(System.IntPtr jnienv, System.IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // NewString creates a Java string local reference from the managed string for the JNI
            // caller.
            return Android.Runtime.JNIEnv.NewString (__this.Handler);
        }
#pragma warning restore 0169
        /// <summary>
        /// Cached ID for getHandler, which returns a java.lang.String.
        /// </summary>
        static System.IntPtr id_getHandler;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Mp4TrackImpl']/method[@name='getHandler' and count(parameter)=0]"
        public override unsafe string Handler
        {
            [Android.Runtime.Register("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
            get
            {
                if (id_getHandler == System.IntPtr.Zero)
                    id_getHandler = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getHandler", "()Ljava/lang/String;");
                // GetString reads the returned Java string into a managed string; TransferLocalRef
                // lets it release the local reference afterwards.
                if (((object) this).GetType () == ThresholdType)
                    return Android.Runtime.JNIEnv.GetString (Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getHandler), Android.Runtime.JniHandleOwnership.TransferLocalRef);
                else
                    return Android.Runtime.JNIEnv.GetString (Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getHandler", "()Ljava/lang/String;")), Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for Java calling getMediaHeaderBox into managed code.
        /// </summary>
        static System.Delegate cb_getMediaHeaderBox;
#pragma warning disable 0169
        static System.Delegate GetGetMediaHeaderBoxHandler()
        {
            if (cb_getMediaHeaderBox == null)
                cb_getMediaHeaderBox = Android.Runtime.JNINativeWrapper.CreateDelegate((System.Func<System.IntPtr, System.IntPtr, System.IntPtr>) n_GetMediaHeaderBox);
            return cb_getMediaHeaderBox;
        }
        static System.IntPtr n_GetMediaHeaderBox(System.IntPtr jnienv, System.IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a local reference to the Java object behind the managed
            // box.
            return Android.Runtime.JNIEnv.ToLocalJniHandle (__this.MediaHeaderBox);
        }
#pragma warning restore 0169
        /// <summary>
        /// Cached ID for getMediaHeaderBox; the Java signature returns the general Box type, so the
        /// property is typed as the IBox interface.
        /// </summary>
        static System.IntPtr id_getMediaHeaderBox;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Mp4TrackImpl']/method[@name='getMediaHeaderBox' and count(parameter)=0]"
        public override unsafe Com.Coremedia.Iso.Boxes.IBox MediaHeaderBox
        {
            [Android.Runtime.Register("getMediaHeaderBox", "()Lcom/coremedia/iso/boxes/Box;", "GetGetMediaHeaderBoxHandler")]
            get
            {
                if (id_getMediaHeaderBox == System.IntPtr.Zero)
                    id_getMediaHeaderBox = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getMediaHeaderBox", "()Lcom/coremedia/iso/boxes/Box;");
                // GetObject wraps the returned reference as IBox, since the signature names only
                // the interface type.
                if (((object) this).GetType () == ThresholdType)
                    return Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IBox> (Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getMediaHeaderBox), Android.Runtime.JniHandleOwnership.TransferLocalRef);
                else
                    return Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IBox> (Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getMediaHeaderBox", "()Lcom/coremedia/iso/boxes/Box;")), Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for Java calling getSampleDependencies into managed code.
        /// </summary>
        static System.Delegate cb_getSampleDependencies;
#pragma warning disable 0169
        static System.Delegate GetGetSampleDependenciesHandler()
        {
            if (cb_getSampleDependencies == null)
                cb_getSampleDependencies = Android.Runtime.JNINativeWrapper.CreateDelegate((System.Func<System.IntPtr, System.IntPtr, System.IntPtr>) n_GetSampleDependencies);
            return cb_getSampleDependencies;
        }
        static System.IntPtr n_GetSampleDependencies(System.IntPtr jnienv, System.IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Returns the managed list of sample dependency entries to Java as a new Java list
            // local reference.
            return Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.ToLocalJniHandle (__this.SampleDependencies);
        }
#pragma warning restore 0169
        /// <summary>
        /// Cached ID for getSampleDependencies, whose Java list is wrapped as a managed IList of
        /// dependency-type entries.
        /// </summary>
        static System.IntPtr id_getSampleDependencies;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Mp4TrackImpl']/method[@name='getSampleDependencies' and count(parameter)=0]"
        public override unsafe System.Collections.Generic.IList<Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry> SampleDependencies
        {
            [Android.Runtime.Register("getSampleDependencies", "()Ljava/util/List;", "GetGetSampleDependenciesHandler")]
            get
            {
                if (id_getSampleDependencies == System.IntPtr.Zero)
                    id_getSampleDependencies = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getSampleDependencies", "()Ljava/util/List;");
                // Virtual call for this exact type; a subclass instead reaches this class's Java
                // implementation through a non-virtual call.
                if (((object) this).GetType () == ThresholdType)
                    return Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.FromJniHandle (Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getSampleDependencies), Android.Runtime.JniHandleOwnership.TransferLocalRef);
                else
                    return Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.FromJniHandle (Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getSampleDependencies", "()Ljava/util/List;")), Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for Java calling getSampleDescriptionBox into managed code.
        /// </summary>
        static System.Delegate cb_getSampleDescriptionBox;
#pragma warning disable 0169
        static System.Delegate GetGetSampleDescriptionBoxHandler()
        {
            if (cb_getSampleDescriptionBox == null)
                cb_getSampleDescriptionBox = Android.Runtime.JNINativeWrapper.CreateDelegate((System.Func<System.IntPtr, System.IntPtr, System.IntPtr>) n_GetSampleDescriptionBox);
            return cb_getSampleDescriptionBox;
        }
        static System.IntPtr n_GetSampleDescriptionBox(System.IntPtr jnienv, System.IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The managed SampleDescriptionBox is handed back to Java as a local reference to its
            // underlying Java object.
            return Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
        }
#pragma warning restore 0169
        /// <summary>
        /// Cached ID for getSampleDescriptionBox, typed to the concrete SampleDescriptionBox class
        /// in the JNI signature.
        /// </summary>
        static System.IntPtr id_getSampleDescriptionBox;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Mp4TrackImpl']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
        public override unsafe Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox
        {
            [Android.Runtime.Register("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
            get
            {
                if (id_getSampleDescriptionBox == System.IntPtr.Zero)
                    id_getSampleDescriptionBox = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
                // GetObject wraps the returned local reference as a SampleDescriptionBox and takes
                // over releasing it.
                if (((object) this).GetType () == ThresholdType)
                    return Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getSampleDescriptionBox), Android.Runtime.JniHandleOwnership.TransferLocalRef);
                else
                    return Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;")), Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for Java calling getSamples into managed code.
        /// </summary>
        static System.Delegate cb_getSamples;
#pragma warning disable 0169
        static System.Delegate GetGetSamplesHandler()
        {
            if (cb_getSamples == null)
                cb_getSamples = Android.Runtime.JNINativeWrapper.CreateDelegate((System.Func<System.IntPtr, System.IntPtr, System.IntPtr>) n_GetSamples);
            return cb_getSamples;
        }
        static System.IntPtr n_GetSamples(System.IntPtr jnienv, System.IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The managed list of ByteBuffer samples crosses back to Java as a new Java list local
            // reference.
            return Android.Runtime.JavaList<Java.Nio.ByteBuffer>.ToLocalJniHandle (__this.Samples);
        }
#pragma warning restore 0169
        /// <summary>
        /// Cached ID for getSamples; the Java list of sample buffers is exposed as a managed IList
        /// of ByteBuffer.
        /// </summary>
        static System.IntPtr id_getSamples;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Mp4TrackImpl']/method[@name='getSamples' and count(parameter)=0]"
        public override unsafe System.Collections.Generic.IList<Java.Nio.ByteBuffer> Samples
        {
            [Android.Runtime.Register("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
            get
            {
                if (id_getSamples == System.IntPtr.Zero)
                    id_getSamples = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/List;");
                // The list is wrapped, not rebuilt, so reads go through the Java list behind it.
                if (((object) this).GetType () == ThresholdType)
                    return Android.Runtime.JavaList<Java.Nio.ByteBuffer>.FromJniHandle (Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getSamples), Android.Runtime.JniHandleOwnership.TransferLocalRef);
                else
                    return Android.Runtime.JavaList<Java.Nio.ByteBuffer>.FromJniHandle (Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getSamples", "()Ljava/util/List;")), Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for Java calling getSubsampleInformationBox into managed code.
        /// </summary>
        static System.Delegate cb_getSubsampleInformationBox;
#pragma warning disable 0169
        static System.Delegate GetGetSubsampleInformationBoxHandler()
        {
            if (cb_getSubsampleInformationBox == null)
                cb_getSubsampleInformationBox = Android.Runtime.JNINativeWrapper.CreateDelegate((System.Func<System.IntPtr, System.IntPtr, System.IntPtr>) n_GetSubsampleInformationBox);
            return cb_getSubsampleInformationBox;
        }
        static System.IntPtr n_GetSubsampleInformationBox(System.IntPtr jnienv, System.IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Gives Java a local reference to the Java object behind the managed subsample box.
            return Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SubsampleInformationBox);
        }
#pragma warning restore 0169
        /// <summary>
        /// Cached ID for getSubsampleInformationBox, typed to SubSampleInformationBox in the
        /// signature.
        /// </summary>
        static System.IntPtr id_getSubsampleInformationBox;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Mp4TrackImpl']/method[@name='getSubsampleInformationBox' and count(parameter)=0]"
        public override unsafe Com.Coremedia.Iso.Boxes.SubSampleInformationBox SubsampleInformationBox
        {
            [Android.Runtime.Register("getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;", "GetGetSubsampleInformationBoxHandler")]
            get
            {
                if (id_getSubsampleInformationBox == System.IntPtr.Zero)
                    id_getSubsampleInformationBox = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;");
                // Same virtual or non-virtual choice as the other getters, with the result wrapped
                // by GetObject.
                if (((object) this).GetType () == ThresholdType)
                    return Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getSubsampleInformationBox), Android.Runtime.JniHandleOwnership.TransferLocalRef);
                else
                    return Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;")), Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for Java calling getTrackMetaData into managed code.
        /// </summary>
        static System.Delegate cb_getTrackMetaData;
#pragma warning disable 0169
        static System.Delegate GetGetTrackMetaDataHandler()
        {
            if (cb_getTrackMetaData == null)
                cb_getTrackMetaData = Android.Runtime.JNINativeWrapper.CreateDelegate((System.Func<System.IntPtr, System.IntPtr, System.IntPtr>) n_GetTrackMetaData);
            return cb_getTrackMetaData;
        }
        static System.IntPtr n_GetTrackMetaData(System.IntPtr jnienv, System.IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Hands Java a local reference to the Java object behind the managed TrackMetaData.
            return Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
        }
#pragma warning restore 0169
        /// <summary>
        /// Cached ID for getTrackMetaData; the result is wrapped as this package's TrackMetaData
        /// type.
        /// </summary>
        static System.IntPtr id_getTrackMetaData;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Mp4TrackImpl']/method[@name='getTrackMetaData' and count(parameter)=0]"
        public override unsafe Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData
        {
            [Android.Runtime.Register("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
            get
            {
                if (id_getTrackMetaData == System.IntPtr.Zero)
                    id_getTrackMetaData = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;");
                // Exact-type instances call virtually; subclass instances call ThresholdClass's
                // Java implementation non-virtually.
                if (((object) this).GetType () == ThresholdType)
                    return Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getTrackMetaData), Android.Runtime.JniHandleOwnership.TransferLocalRef);
                else
                    return Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;")), Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for Java calling getSyncSamples into managed code; unlike the others, it
        /// serves a method rather than a property getter.
        /// </summary>
        static System.Delegate cb_getSyncSamples;
#pragma warning disable 0169
        static System.Delegate GetGetSyncSamplesHandler()
        {
            if (cb_getSyncSamples == null)
                cb_getSyncSamples = Android.Runtime.JNINativeWrapper.CreateDelegate((System.Func<System.IntPtr, System.IntPtr, System.IntPtr>) n_GetSyncSamples);
            return cb_getSyncSamples;
        }

        /// <summary>
        /// Callback side of GetSyncSamples; the managed long[] has to become a Java long array
        /// before it is returned.
        /// </summary>
        static System.IntPtr n_GetSyncSamples(System.IntPtr jnienv, System.IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // NewArray builds a Java array from the managed long[] returned by GetSyncSamples,
            // possibly a subclass override.
            return Android.Runtime.JNIEnv.NewArray (__this.GetSyncSamples ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for getSyncSamples, whose JNI signature "()[J" returns a Java long array.
        /// </summary>
        static System.IntPtr id_getSyncSamples;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Mp4TrackImpl']/method[@name='getSyncSamples' and count(parameter)=0]"
        [Android.Runtime.Register("getSyncSamples", "()[J", "GetGetSyncSamplesHandler")]
        public override unsafe long[] GetSyncSamples()
        {
            // Looked up once against class_ref; later calls reuse the stored ID.
            if (id_getSyncSamples == System.IntPtr.Zero)
                id_getSyncSamples = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getSyncSamples", "()[J");
            // GetArray with typeof(long) turns the returned Java array into a managed long[]; a
            // subclass goes through ThresholdClass non-virtually, as the getters do.
            if (((object) this).GetType () == ThresholdType)
                return (long[]) Android.Runtime.JNIEnv.GetArray(Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getSyncSamples), Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (long));
            else
                return (long[]) Android.Runtime.JNIEnv.GetArray(Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getSyncSamples", "()[J")), Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (long));
        }

    }
}
