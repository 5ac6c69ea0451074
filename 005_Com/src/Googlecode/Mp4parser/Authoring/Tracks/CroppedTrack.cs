/*
 * Exposes a Java CroppedTrack object to .NET code through JNI. Each getter looks up and caches the
 * Java method ID, calls the method on the wrapped Java object, and turns the returned reference
 * into a managed list, string, box wrapper or long array. The constructor creates the Java object
 * from a source track and two sample numbers. The static handler factories and n_ callbacks run in
 * the opposite direction: Java code calling these methods on a managed subclass reaches the
 * managed overrides, and their results are converted back into JNI references. All method IDs and
 * the class reference live in static fields that are filled lazily and shared by every instance.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks
{
    /// <summary>
    /// Maps this type to the Java class of the same path so the runtime can pair Java instances
    /// with this wrapper. DoNotGenerateAcw tells the build not to emit a Java callable wrapper for
    /// this class, because the Java class already exists.
    /// </summary>
    [Register("com/googlecode/mp4parser/authoring/tracks/CroppedTrack", DoNotGenerateAcw = true)]
    public class CroppedTrack : AbstractTrack
    {
        /// <summary>
        /// Cached JNI class reference, zero until the first use of class_ref.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Resolved lazily through FindClass, which fills java_class_handle on the first call so
        /// later calls reuse it. It is declared new so that lookups in this class resolve against
        /// CroppedTrack itself rather than against the base type's class.
        /// </summary>
        internal static new IntPtr class_ref => JNIEnv.FindClass("com/googlecode/mp4parser/authoring/tracks/CroppedTrack", ref java_class_handle);

        /// <summary>
        /// Compared with GetType() in every getter: equality means the object is exactly
        /// CroppedTrack and no managed override can exist, so a normal virtual JNI call is allowed.
        /// </summary>
        protected override System.Type ThresholdType => typeof(CroppedTrack);

        /// <summary>
        /// Java class passed to the nonvirtual calls used when the managed object is a subclass, so
        /// that the Java CroppedTrack implementation runs directly.
        /// </summary>
        protected override IntPtr ThresholdClass => class_ref;

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer says whether
        /// this wrapper takes over the passed reference and releases it later, or leaves it to the
        /// caller.
        /// </summary>
        protected CroppedTrack(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Delegate cached by the handler below so it is built once and then reused for every later
        /// registration request.
        /// </summary>
        static Delegate cb_getCompositionTimeEntries;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute on CompositionTimeEntries; when the native method is
        /// registered for a managed subclass, it returns the delegate that Java calls, creating it
        /// on the first request only.
        /// </summary>
        static Delegate GetGetCompositionTimeEntriesHandler() => cb_getCompositionTimeEntries ?? (cb_getCompositionTimeEntries = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetCompositionTimeEntries));

        /// <summary>
        /// Entry point from Java: receives the JNI environment and the Java this reference, and
        /// returns a JNI reference to the list.
        /// </summary>
        static IntPtr n_GetCompositionTimeEntries(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because native__this belongs to the calling Java frame; the wrapper
            // must not release it.
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CroppedTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed IList is converted into a new local JNI reference, which Java receives
            // as a java.util.List.
            return Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.ToLocalJniHandle(__this.CompositionTimeEntries);
        }
#pragma warning restore 0169

        /// <summary>
        /// Zero until the first getter call resolves the method ID; after that the cached ID is
        /// reused.
        /// </summary>
        static IntPtr id_getCompositionTimeEntries;
        public override System.Collections.Generic.IList<Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry> CompositionTimeEntries
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CroppedTrack']/method[@name='getCompositionTimeEntries' and count(parameter)=0]"
            [Register("getCompositionTimeEntries", "()Ljava/util/List;", "GetGetCompositionTimeEntriesHandler")]
            get
            {
                // The ID is looked up against class_ref, so it refers to CroppedTrack's own
                // getCompositionTimeEntries.
                if (id_getCompositionTimeEntries == IntPtr.Zero)
                    id_getCompositionTimeEntries = JNIEnv.GetMethodID(class_ref, "getCompositionTimeEntries", "()Ljava/util/List;");
                // An exact CroppedTrack uses a virtual call. A subclass instead calls the Java
                // implementation nonvirtually, because a virtual call would dispatch back into a
                // managed override that may call this base getter, looping forever. The nonvirtual
                // branch looks up its method ID again on each call instead of using the cache.
                // TransferLocalRef lets the returned list wrapper take over and later release the
                // local reference.
                if (GetType() == ThresholdType)
                    return Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getCompositionTimeEntries), JniHandleOwnership.TransferLocalRef);
                else
                    return Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCompositionTimeEntries", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Cached delegate for the decoding-time callback, built once by the handler below.
        /// </summary>
        static Delegate cb_getDecodingTimeEntries;
#pragma warning disable 0169
        /// <summary>
        /// Returned when Java needs the native implementation of getDecodingTimeEntries for a
        /// managed subclass.
        /// </summary>
        static Delegate GetGetDecodingTimeEntriesHandler() => cb_getDecodingTimeEntries ?? (cb_getDecodingTimeEntries = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetDecodingTimeEntries));

        /// <summary>
        /// Called from Java; resolves the managed peer and hands its list back as a JNI reference.
        /// </summary>
        static IntPtr n_GetDecodingTimeEntries(IntPtr jnienv, IntPtr native__this)
        {
            // The Java this reference stays owned by the caller, hence DoNotTransfer.
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CroppedTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the managed list of time-to-sample entries in a new local reference for Java.
            return Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.TimeToSampleBox.Entry>.ToLocalJniHandle(__this.DecodingTimeEntries);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID cache for getDecodingTimeEntries, filled on the first getter call.
        /// </summary>
        static IntPtr id_getDecodingTimeEntries;
        public override System.Collections.Generic.IList<Com.Coremedia.Iso.Boxes.TimeToSampleBox.Entry> DecodingTimeEntries
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CroppedTrack']/method[@name='getDecodingTimeEntries' and count(parameter)=0]"
            [Register("getDecodingTimeEntries", "()Ljava/util/List;", "GetGetDecodingTimeEntriesHandler")]
            get
            {
                // Resolve once; zero is the not-yet-looked-up marker.
                if (id_getDecodingTimeEntries == IntPtr.Zero)
                    id_getDecodingTimeEntries = JNIEnv.GetMethodID(class_ref, "getDecodingTimeEntries", "()Ljava/util/List;");
                // Same virtual or nonvirtual choice as the other getters: a subclass reaches the
                // Java implementation without dispatching back into its own override.
                if (GetType() == ThresholdType)
                    return Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.TimeToSampleBox.Entry>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getDecodingTimeEntries), JniHandleOwnership.TransferLocalRef);
                else
                    return Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.TimeToSampleBox.Entry>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getDecodingTimeEntries", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Cached delegate for the handler-name callback.
        /// </summary>
        static Delegate cb_getHandler;
#pragma warning disable 0169
        /// <summary>
        /// Builds the getHandler callback delegate on first request and returns the cached one
        /// afterwards.
        /// </summary>
        static Delegate GetGetHandlerHandler() => cb_getHandler ?? (cb_getHandler = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetHandler));

        /// <summary>
        /// Java-to-managed bridge for getHandler on managed subclasses.
        /// </summary>
        static IntPtr n_GetHandler(IntPtr jnienv, IntPtr native__this)
        {
            // Peer lookup only; the incoming reference is not taken over.
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CroppedTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString copies the managed string into a new Java string and returns its local
            // reference.
            return JNIEnv.NewString(__this.Handler);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID cache for getHandler, whose JNI signature is no arguments returning
        /// java.lang.String.
        /// </summary>
        static IntPtr id_getHandler;
        public override string Handler
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CroppedTrack']/method[@name='getHandler' and count(parameter)=0]"
            [Register("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
            get
            {
                // Filled on the first read of Handler.
                if (id_getHandler == IntPtr.Zero)
                    id_getHandler = JNIEnv.GetMethodID(class_ref, "getHandler", "()Ljava/lang/String;");
                // GetString copies the returned Java string into a managed string;
                // TransferLocalRef releases the local reference once it has been read.
                if (GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getHandler), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getHandler", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Cached delegate for the media header box callback.
        /// </summary>
        static Delegate cb_getMediaHeaderBox;
#pragma warning disable 0169
        /// <summary>
        /// Returns the callback for getMediaHeaderBox, creating it once.
        /// </summary>
        static Delegate GetGetMediaHeaderBoxHandler() => cb_getMediaHeaderBox ?? (cb_getMediaHeaderBox = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetMediaHeaderBox));

        /// <summary>
        /// Java-to-managed bridge for getMediaHeaderBox.
        /// </summary>
        static IntPtr n_GetMediaHeaderBox(IntPtr jnienv, IntPtr native__this)
        {
            // Finds the managed wrapper for the Java this reference without taking ownership.
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CroppedTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed box wrapper into a local JNI reference for Java.
            return JNIEnv.ToLocalJniHandle(__this.MediaHeaderBox);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID cache for getMediaHeaderBox; its signature returns the Box interface type.
        /// </summary>
        static IntPtr id_getMediaHeaderBox;
        public override Com.Coremedia.Iso.Boxes.IBox MediaHeaderBox
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CroppedTrack']/method[@name='getMediaHeaderBox' and count(parameter)=0]"
            [Register("getMediaHeaderBox", "()Lcom/coremedia/iso/boxes/Box;", "GetGetMediaHeaderBoxHandler")]
            get
            {
                // Looked up once per process and then shared by all instances.
                if (id_getMediaHeaderBox == IntPtr.Zero)
                    id_getMediaHeaderBox = JNIEnv.GetMethodID(class_ref, "getMediaHeaderBox", "()Lcom/coremedia/iso/boxes/Box;");
                // GetObject wraps the returned Java Box in the IBox interface wrapper and takes
                // over the local reference.
                if (GetType() == ThresholdType)
                    return Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IBox>(JNIEnv.CallObjectMethod(Handle, id_getMediaHeaderBox), JniHandleOwnership.TransferLocalRef);
                else
                    return Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IBox>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getMediaHeaderBox", "()Lcom/coremedia/iso/boxes/Box;")), JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Cached delegate for the sample dependency callback.
        /// </summary>
        static Delegate cb_getSampleDependencies;
#pragma warning disable 0169
        /// <summary>
        /// Creates the getSampleDependencies callback on first use.
        /// </summary>
        static Delegate GetGetSampleDependenciesHandler() => cb_getSampleDependencies ?? (cb_getSampleDependencies = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSampleDependencies));

        /// <summary>
        /// Java-to-managed bridge returning the dependency entries as a Java list.
        /// </summary>
        static IntPtr n_GetSampleDependencies(IntPtr jnienv, IntPtr native__this)
        {
            // The caller keeps ownership of native__this.
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CroppedTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed list of dependency-type entries into a local Java list
            // reference.
            return Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.ToLocalJniHandle(__this.SampleDependencies);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID cache for getSampleDependencies.
        /// </summary>
        static IntPtr id_getSampleDependencies;
        public override System.Collections.Generic.IList<Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry> SampleDependencies
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CroppedTrack']/method[@name='getSampleDependencies' and count(parameter)=0]"
            [Register("getSampleDependencies", "()Ljava/util/List;", "GetGetSampleDependenciesHandler")]
            get
            {
                // Resolved on the first getter call against CroppedTrack's class.
                if (id_getSampleDependencies == IntPtr.Zero)
                    id_getSampleDependencies = JNIEnv.GetMethodID(class_ref, "getSampleDependencies", "()Ljava/util/List;");
                // The Java list is wrapped as an IList of dependency entries; the wrapper owns the
                // local reference.
                if (GetType() == ThresholdType)
                    return Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getSampleDependencies), JniHandleOwnership.TransferLocalRef);
                else
                    return Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSampleDependencies", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Cached delegate for the sample description callback.
        /// </summary>
        static Delegate cb_getSampleDescriptionBox;
#pragma warning disable 0169
        /// <summary>
        /// Returns, and on first use creates, the getSampleDescriptionBox callback.
        /// </summary>
        static Delegate GetGetSampleDescriptionBoxHandler() => cb_getSampleDescriptionBox ?? (cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSampleDescriptionBox));

        /// <summary>
        /// Java-to-managed bridge for getSampleDescriptionBox.
        /// </summary>
        static IntPtr n_GetSampleDescriptionBox(IntPtr jnienv, IntPtr native__this)
        {
            // Resolves the managed peer without releasing the caller's reference.
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CroppedTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the managed box as a new local JNI reference.
            return JNIEnv.ToLocalJniHandle(__this.SampleDescriptionBox);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID cache for getSampleDescriptionBox.
        /// </summary>
        static IntPtr id_getSampleDescriptionBox;
        public override Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CroppedTrack']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
            [Register("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
            get
            {
                // First access looks up the ID; later accesses reuse it.
                if (id_getSampleDescriptionBox == IntPtr.Zero)
                    id_getSampleDescriptionBox = JNIEnv.GetMethodID(class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
                // The result is wrapped as a SampleDescriptionBox; the local reference passes to
                // that wrapper.
                if (GetType() == ThresholdType)
                    return Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.SampleDescriptionBox>(JNIEnv.CallObjectMethod(Handle, id_getSampleDescriptionBox), JniHandleOwnership.TransferLocalRef);
                else
                    return Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.SampleDescriptionBox>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;")), JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Cached delegate for the samples callback.
        /// </summary>
        static Delegate cb_getSamples;
#pragma warning disable 0169
        /// <summary>
        /// Creates the getSamples callback delegate once.
        /// </summary>
        static Delegate GetGetSamplesHandler() => cb_getSamples ?? (cb_getSamples = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSamples));

        /// <summary>
        /// Java-to-managed bridge returning the sample buffers.
        /// </summary>
        static IntPtr n_GetSamples(IntPtr jnienv, IntPtr native__this)
        {
            // Peer lookup only, with no ownership transfer.
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CroppedTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed list of ByteBuffer wrappers into a local Java list reference.
            return Android.Runtime.JavaList<Java.Nio.ByteBuffer>.ToLocalJniHandle(__this.Samples);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID cache for getSamples.
        /// </summary>
        static IntPtr id_getSamples;
        public override System.Collections.Generic.IList<Java.Nio.ByteBuffer> Samples
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CroppedTrack']/method[@name='getSamples' and count(parameter)=0]"
            [Register("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
            get
            {
                // Looked up on the first read of Samples.
                if (id_getSamples == IntPtr.Zero)
                    id_getSamples = JNIEnv.GetMethodID(class_ref, "getSamples", "()Ljava/util/List;");
                // The Java list of ByteBuffer objects is exposed as an IList; the wrapper takes
                // the local reference.
                if (GetType() == ThresholdType)
                    return Android.Runtime.JavaList<Java.Nio.ByteBuffer>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
                else
                    return Android.Runtime.JavaList<Java.Nio.ByteBuffer>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSamples", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Cached delegate for the subsample information callback.
        /// </summary>
        static Delegate cb_getSubsampleInformationBox;
#pragma warning disable 0169
        /// <summary>
        /// Creates the getSubsampleInformationBox callback on first request.
        /// </summary>
        static Delegate GetGetSubsampleInformationBoxHandler() => cb_getSubsampleInformationBox ?? (cb_getSubsampleInformationBox = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSubsampleInformationBox));

        /// <summary>
        /// Java-to-managed bridge for getSubsampleInformationBox.
        /// </summary>
        static IntPtr n_GetSubsampleInformationBox(IntPtr jnienv, IntPtr native__this)
        {
            // Resolves the managed peer for the Java this reference.
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CroppedTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the managed subsample box as a local JNI reference.
            return JNIEnv.ToLocalJniHandle(__this.SubsampleInformationBox);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID cache for getSubsampleInformationBox.
        /// </summary>
        static IntPtr id_getSubsampleInformationBox;
        public override Com.Coremedia.Iso.Boxes.SubSampleInformationBox SubsampleInformationBox
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CroppedTrack']/method[@name='getSubsampleInformationBox' and count(parameter)=0]"
            [Register("getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;", "GetGetSubsampleInformationBoxHandler")]
            get
            {
                // Resolved once against class_ref.
                if (id_getSubsampleInformationBox == IntPtr.Zero)
                    id_getSubsampleInformationBox = JNIEnv.GetMethodID(class_ref, "getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;");
                // Wraps the returned Java object as a SubSampleInformationBox, taking over the
                // local reference.
                if (GetType() == ThresholdType)
                    return Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.SubSampleInformationBox>(JNIEnv.CallObjectMethod(Handle, id_getSubsampleInformationBox), JniHandleOwnership.TransferLocalRef);
                else
                    return Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.SubSampleInformationBox>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;")), JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Cached delegate for the track metadata callback.
        /// </summary>
        static Delegate cb_getTrackMetaData;
#pragma warning disable 0169
        /// <summary>
        /// Creates the getTrackMetaData callback delegate once.
        /// </summary>
        static Delegate GetGetTrackMetaDataHandler() => cb_getTrackMetaData ?? (cb_getTrackMetaData = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetTrackMetaData));

        /// <summary>
        /// Java-to-managed bridge for getTrackMetaData.
        /// </summary>
        static IntPtr n_GetTrackMetaData(IntPtr jnienv, IntPtr native__this)
        {
            // Looks up the managed peer; ownership stays with the Java caller.
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CroppedTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the managed metadata wrapper as a local JNI reference.
            return JNIEnv.ToLocalJniHandle(__this.TrackMetaData);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID cache for getTrackMetaData.
        /// </summary>
        static IntPtr id_getTrackMetaData;
        public override TrackMetaData TrackMetaData
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CroppedTrack']/method[@name='getTrackMetaData' and count(parameter)=0]"
            [Register("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
            get
            {
                // Looked up on the first read of TrackMetaData.
                if (id_getTrackMetaData == IntPtr.Zero)
                    id_getTrackMetaData = JNIEnv.GetMethodID(class_ref, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;");
                // The returned Java object is wrapped as TrackMetaData; the wrapper owns the local
                // reference.
                if (GetType() == ThresholdType)
                    return Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.TrackMetaData>(JNIEnv.CallObjectMethod(Handle, id_getTrackMetaData), JniHandleOwnership.TransferLocalRef);
                else
                    return Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.TrackMetaData>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;")), JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Cached delegate for the sync samples callback.
        /// </summary>
        static Delegate cb_getSyncSamples;
#pragma warning disable 0169
        /// <summary>
        /// Creates the getSyncSamples callback delegate on first request.
        /// </summary>
        static Delegate GetGetSyncSamplesHandler() => cb_getSyncSamples ?? (cb_getSyncSamples = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSyncSamples));

        /// <summary>
        /// Java-to-managed bridge returning sync sample numbers as a Java long array.
        /// </summary>
        static IntPtr n_GetSyncSamples(IntPtr jnienv, IntPtr native__this)
        {
            // The calling Java frame keeps its reference to this object.
            var __this = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CroppedTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewArray copies the managed long[] into a new Java long[] and returns its local
            // reference.
            return JNIEnv.NewArray(__this.GetSyncSamples());
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID cache for getSyncSamples; in the JNI signature "()[J", [J means an array of
        /// long.
        /// </summary>
        static IntPtr id_getSyncSamples;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CroppedTrack']/method[@name='getSyncSamples' and count(parameter)=0]"
        [Register("getSyncSamples", "()[J", "GetGetSyncSamplesHandler")]
        public override long[] GetSyncSamples()
        {
            // Resolved on the first call and reused afterwards.
            if (id_getSyncSamples == IntPtr.Zero)
                id_getSyncSamples = JNIEnv.GetMethodID(class_ref, "getSyncSamples", "()[J");
            // GetArray copies the Java long[] into a managed long[], then releases the local
            // reference, so later changes to the returned array do not reach the Java array.
            if (GetType() == ThresholdType)
                return (long[])JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_getSyncSamples), JniHandleOwnership.TransferLocalRef, typeof(long));
            else
                return (long[])JNIEnv.GetArray(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSyncSamples", "()[J")), JniHandleOwnership.TransferLocalRef, typeof(long));
        }

        /// <summary>
        /// Constructor ID cache. The signature (Lcom/googlecode/mp4parser/authoring/Track;JJ)V
        /// reads as a Track, then two longs (J), returning void (V).
        /// </summary>
        static IntPtr id_ctor_Lcom_googlecode_mp4parser_authoring_Track_JJ;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CroppedTrack']/constructor[@name='CroppedTrack' and count(parameter)=3 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='long'] and parameter[3][@type='long']]"
        [Register(".ctor", "(Lcom/googlecode/mp4parser/authoring/Track;JJ)V", "")]
        public unsafe CroppedTrack(Com.Googlecode.Mp4parser.Authoring.ITrack origTrack, long fromSample, long toSample) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java object is already attached to this instance, so a
            // second Java object is not created.
            if (Handle != IntPtr.Zero)
                return;

            // JNI constructor signature shared by both creation paths below.
            const string __id = "(Lcom/googlecode/mp4parser/authoring/Track;JJ)V";
            try
            {
                // Three JNI argument slots on the stack, in the same order as the Java constructor
                // parameters: track, fromSample, toSample.
                JValue* __args = stackalloc JValue[3];
                __args[0] = new JValue(origTrack);
                __args[1] = new JValue(fromSample);
                __args[2] = new JValue(toSample);
                // A managed subclass has its own Java type, so the instance is created from
                // GetType() and the signature instead of from CroppedTrack's cached constructor
                // ID.
                if (GetType() != typeof(CroppedTrack))
                {
                    // SetHandle attaches the new local reference before the constructor body runs,
                    // so Java code that calls back into this object during construction finds its
                    // managed peer.
                    SetHandle(JNIEnv.StartCreateInstance(GetType(), __id, __args), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, __id, __args);
                    return;
                }


                // Exact CroppedTrack path: the constructor ID is resolved once and cached.
                if (id_ctor_Lcom_googlecode_mp4parser_authoring_Track_JJ == IntPtr.Zero)
                    id_ctor_Lcom_googlecode_mp4parser_authoring_Track_JJ = JNIEnv.GetMethodID(class_ref, "<init>", "(Lcom/googlecode/mp4parser/authoring/Track;JJ)V");
                // Creation is split in two: StartCreateInstance produces the Java instance and its
                // handle is attached here, then FinishCreateInstance runs the constructor with the
                // three arguments.
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Lcom_googlecode_mp4parser_authoring_Track_JJ, __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Lcom_googlecode_mp4parser_authoring_Track_JJ, __args);
            }
            finally
            {
            }
        }
    }
}
