/*
 * Wraps a Java track class so .NET code can build it from another track, a target time scale and a
 * sync-sample array, and read its track data through JNI. Each getter looks up its Java method ID
 * once and caches it in a static field. It then calls the Java method and turns the returned local
 * reference into a .NET list, string, box or array that takes ownership of it. Each Get...Handler
 * lazily wraps an n_ static method in a delegate, and the Register attributes point Java calls at
 * it. That n_ method finds the managed instance and reads the same virtual member, so a .NET
 * override also answers Java callers.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Coremedia.Iso.Boxes;
using Com.Googlecode.Mp4parser.Authoring;
using Java.Nio;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks
{
	/// <summary>
	/// Binds this type to the named Java class. DoNotGenerateAcw = true means no Android callable
	/// wrapper is produced for this type itself.
	/// </summary>
	[Register("com/googlecode/mp4parser/authoring/tracks/ChangeTimeScaleTrack", DoNotGenerateAcw = true)]
	public class ChangeTimeScaleTrack : Java.Lang.Object, ITrack
	{
		/// <summary>
		/// JNI signature of the Java constructor: a Track, a long and a long array, returning void.
		/// The same string is used for the method ID lookup and for both creation paths below.
		/// </summary>
		const string ConstructorSignature = "(Lcom/googlecode/mp4parser/authoring/Track;J[J)V";

		/// <summary>
		/// Cached Java class reference, filled by FindClass the first time class_ref is read.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Java constructor ID, resolved only on the first direct construction of this exact type
		/// and reused after that.
		/// </summary>
		static IntPtr id_ctor_Lcom_googlecode_mp4parser_authoring_Track_JarrayJ;
		/// <summary>
		/// Each Java method has a cb_ delegate and an id_ method ID. A cb_ field is built on first
		/// request by its Get...Handler, and an id_ field is filled on the first getter call. Null
		/// or zero means not yet resolved.
		/// </summary>
		static Delegate cb_getCompositionTimeEntries;
		static IntPtr id_getCompositionTimeEntries;
		static Delegate cb_getDecodingTimeEntries;
		static IntPtr id_getDecodingTimeEntries;
		static Delegate cb_getHandler;
		static IntPtr id_getHandler;
		static Delegate cb_isEnabled;
		static IntPtr id_isEnabled;
		static Delegate cb_isInMovie;
		static IntPtr id_isInMovie;
		static Delegate cb_isInPoster;
		static IntPtr id_isInPoster;
		static Delegate cb_isInPreview;
		static IntPtr id_isInPreview;
		static Delegate cb_getMediaHeaderBox;
		static IntPtr id_getMediaHeaderBox;
		static Delegate cb_getSampleDependencies;
		static IntPtr id_getSampleDependencies;
		static Delegate cb_getSampleDescriptionBox;
		static IntPtr id_getSampleDescriptionBox;
		static Delegate cb_getSamples;
		static IntPtr id_getSamples;
		static Delegate cb_getSubsampleInformationBox;
		static IntPtr id_getSubsampleInformationBox;
		static Delegate cb_getTrackMetaData;
		static IntPtr id_getTrackMetaData;
		static Delegate cb_getSyncSamples;
		static IntPtr id_getSyncSamples;

		internal static IntPtr class_ref
		{
			// FindClass takes the cache field by ref, so the class lookup runs only while
			// java_class_handle is still zero.
			get { return JNIEnv.FindClass("com/googlecode/mp4parser/authoring/tracks/ChangeTimeScaleTrack", ref java_class_handle); }
		}

		/// <summary>
		/// The call helpers compare GetType() with ThresholdType to choose between a virtual and a
		/// nonvirtual Java call, and use ThresholdClass as the class for the nonvirtual call.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override Type ThresholdType
		{
			get { return typeof(ChangeTimeScaleTrack); }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. transfer tells whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected ChangeTimeScaleTrack(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		[Register(".ctor", "(Lcom/googlecode/mp4parser/authoring/Track;J[J)V", "")]
		public unsafe ChangeTimeScaleTrack(ITrack source, long targetTimeScale, long[] syncSamples)
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object is already bound to this instance, so
			// returning here stops a second Java object from being created.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the .NET sync-sample array into a new Java long array, which is passed as the
			// third argument.
			IntPtr nativeSyncSamples = JNIEnv.NewArray(syncSamples);
			try {
				// The three argument slots must follow the order in ConstructorSignature: source
				// track, target time scale, then sync-sample array.
				JValue* args = stackalloc JValue[3];
				args[0] = new JValue((IJavaObject)source);
				args[1] = new JValue(targetTimeScale);
				args[2] = new JValue(nativeSyncSamples);

				// A .NET subclass is created by type, so the Java object made is the one
				// registered for that subclass rather than for this class.
				if (GetType() != typeof(ChangeTimeScaleTrack)) {
					SetHandle(JNIEnv.StartCreateInstance(GetType(), ConstructorSignature, args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance(Handle, ConstructorSignature, args);
					return;
				}

				if (id_ctor_Lcom_googlecode_mp4parser_authoring_Track_JarrayJ == IntPtr.Zero)
					id_ctor_Lcom_googlecode_mp4parser_authoring_Track_JarrayJ = JNIEnv.GetMethodID(class_ref, "<init>", ConstructorSignature);

				// StartCreateInstance allocates the Java object and FinishCreateInstance runs its
				// constructor. With TransferLocalRef the wrapper owns the returned local
				// reference.
				SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Lcom_googlecode_mp4parser_authoring_Track_JarrayJ, args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Lcom_googlecode_mp4parser_authoring_Track_JarrayJ, args);
			} finally {
				// Runs whether or not construction threw. It copies the Java array back into
				// syncSamples so any changes made on the Java side reach the caller, then frees
				// the local array reference. This is skipped when syncSamples is null.
				if (syncSamples != null) {
					JNIEnv.CopyArray(nativeSyncSamples, syncSamples);
					JNIEnv.DeleteLocalRef(nativeSyncSamples);
				}
			}
		}

		/// <summary>
		/// Returns a local reference, which the caller must take over. For this exact type the call
		/// is virtual through the cached ID. For a subclass it is a nonvirtual call on
		/// ThresholdClass, so this class's Java code runs instead of dispatching back into a .NET
		/// override. That branch looks up its method ID on every call and does not use the cached
		/// one.
		/// </summary>
		IntPtr CallObjectGetter(ref IntPtr methodId, string name, string signature)
		{
			if (methodId == IntPtr.Zero)
				methodId = JNIEnv.GetMethodID(class_ref, name, signature);
			if (GetType() == ThresholdType)
				return JNIEnv.CallObjectMethod(Handle, methodId);
			return JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, name, signature));
		}

		/// <summary>
		/// Same dispatch rule as CallObjectGetter, for Java methods that take no arguments and
		/// return a boolean, signature ()Z.
		/// </summary>
		bool CallBooleanGetter(ref IntPtr methodId, string name)
		{
			if (methodId == IntPtr.Zero)
				methodId = JNIEnv.GetMethodID(class_ref, name, "()Z");
			if (GetType() == ThresholdType)
				return JNIEnv.CallBooleanMethod(Handle, methodId);
			return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, name, "()Z"));
		}

		/// <summary>
		/// Finds or creates the managed wrapper for the Java this reference. DoNotTransfer is used
		/// because that reference belongs to the current JNI call.
		/// </summary>
		static ChangeTimeScaleTrack GetTrack(IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<ChangeTimeScaleTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		}

		/// <summary>
		/// Builds the native-callable delegate only once, so every Java call of
		/// getCompositionTimeEntries reuses the same delegate.
		/// </summary>
		static Delegate GetGetCompositionTimeEntriesHandler()
		{
			if (cb_getCompositionTimeEntries == null)
				cb_getCompositionTimeEntries = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetCompositionTimeEntries));
			return cb_getCompositionTimeEntries;
		}

		static IntPtr n_GetCompositionTimeEntries(IntPtr jnienv, IntPtr native__this)
		{
			ChangeTimeScaleTrack track = GetTrack(jnienv, native__this);
			// Reads the virtual property, so an override runs, and returns a new local reference
			// to a Java list holding its entries.
			return JavaList<Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.ToLocalJniHandle(track.CompositionTimeEntries);
		}

		public virtual IList<Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry> CompositionTimeEntries
		{
			[Register("getCompositionTimeEntries", "()Ljava/util/List;", "GetGetCompositionTimeEntriesHandler")]
			get {
				IntPtr handle = CallObjectGetter(ref id_getCompositionTimeEntries, "getCompositionTimeEntries", "()Ljava/util/List;");
				// Wraps the Java list in a JavaList and takes ownership of the returned local
				// reference.
				return JavaList<Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.FromJniHandle(handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetDecodingTimeEntriesHandler()
		{
			if (cb_getDecodingTimeEntries == null)
				cb_getDecodingTimeEntries = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetDecodingTimeEntries));
			return cb_getDecodingTimeEntries;
		}

		static IntPtr n_GetDecodingTimeEntries(IntPtr jnienv, IntPtr native__this)
		{
			ChangeTimeScaleTrack track = GetTrack(jnienv, native__this);
			return JavaList<Com.Coremedia.Iso.Boxes.TimeToSampleBox.Entry>.ToLocalJniHandle(track.DecodingTimeEntries);
		}

		public virtual IList<Com.Coremedia.Iso.Boxes.TimeToSampleBox.Entry> DecodingTimeEntries
		{
			[Register("getDecodingTimeEntries", "()Ljava/util/List;", "GetGetDecodingTimeEntriesHandler")]
			get {
				IntPtr handle = CallObjectGetter(ref id_getDecodingTimeEntries, "getDecodingTimeEntries", "()Ljava/util/List;");
				// Same pattern as CompositionTimeEntries, for decoding time entries.
				return JavaList<Com.Coremedia.Iso.Boxes.TimeToSampleBox.Entry>.FromJniHandle(handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetHandlerHandler()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetHandler));
			return cb_getHandler;
		}

		static IntPtr n_GetHandler(IntPtr jnienv, IntPtr native__this)
		{
			ChangeTimeScaleTrack track = GetTrack(jnienv, native__this);
			// Java expects a java.lang.String, so the .NET string is turned into a new local Java
			// string.
			return JNIEnv.NewString(track.Handler);
		}

		public virtual string Handler
		{
			[Register("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				IntPtr handle = CallObjectGetter(ref id_getHandler, "getHandler", "()Ljava/lang/String;");
				// Turns the Java string into a .NET string and releases the local reference.
				return JNIEnv.GetString(handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetIsEnabledHandler()
		{
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_IsEnabled));
			return cb_isEnabled;
		}

		static bool n_IsEnabled(IntPtr jnienv, IntPtr native__this)
		{
			// Boolean results go straight back to Java with no handle conversion.
			return GetTrack(jnienv, native__this).IsEnabled;
		}

		public virtual bool IsEnabled
		{
			[Register("isEnabled", "()Z", "GetIsEnabledHandler")]
			get { return CallBooleanGetter(ref id_isEnabled, "isEnabled"); }
		}

		static Delegate GetIsInMovieHandler()
		{
			if (cb_isInMovie == null)
				cb_isInMovie = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_IsInMovie));
			return cb_isInMovie;
		}

		static bool n_IsInMovie(IntPtr jnienv, IntPtr native__this)
		{
			return GetTrack(jnienv, native__this).IsInMovie;
		}

		public virtual bool IsInMovie
		{
			[Register("isInMovie", "()Z", "GetIsInMovieHandler")]
			get { return CallBooleanGetter(ref id_isInMovie, "isInMovie"); }
		}

		static Delegate GetIsInPosterHandler()
		{
			if (cb_isInPoster == null)
				cb_isInPoster = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_IsInPoster));
			return cb_isInPoster;
		}

		static bool n_IsInPoster(IntPtr jnienv, IntPtr native__this)
		{
			return GetTrack(jnienv, native__this).IsInPoster;
		}

		public virtual bool IsInPoster
		{
			[Register("isInPoster", "()Z", "GetIsInPosterHandler")]
			get { return CallBooleanGetter(ref id_isInPoster, "isInPoster"); }
		}

		static Delegate GetIsInPreviewHandler()
		{
			if (cb_isInPreview == null)
				cb_isInPreview = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_IsInPreview));
			return cb_isInPreview;
		}

		static bool n_IsInPreview(IntPtr jnienv, IntPtr native__this)
		{
			return GetTrack(jnienv, native__this).IsInPreview;
		}

		public virtual bool IsInPreview
		{
			[Register("isInPreview", "()Z", "GetIsInPreviewHandler")]
			get { return CallBooleanGetter(ref id_isInPreview, "isInPreview"); }
		}

		static Delegate GetGetMediaHeaderBoxHandler()
		{
			if (cb_getMediaHeaderBox == null)
				cb_getMediaHeaderBox = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetMediaHeaderBox));
			return cb_getMediaHeaderBox;
		}

		static IntPtr n_GetMediaHeaderBox(IntPtr jnienv, IntPtr native__this)
		{
			ChangeTimeScaleTrack track = GetTrack(jnienv, native__this);
			// The cast exposes the Java peer of the returned box so a local reference to it can be
			// handed back to Java.
			return JNIEnv.ToLocalJniHandle((IJavaObject)track.MediaHeaderBox);
		}

		public virtual IBox MediaHeaderBox
		{
			[Register("getMediaHeaderBox", "()Lcom/coremedia/iso/boxes/Box;", "GetGetMediaHeaderBoxHandler")]
			get {
				IntPtr handle = CallObjectGetter(ref id_getMediaHeaderBox, "getMediaHeaderBox", "()Lcom/coremedia/iso/boxes/Box;");
				// Gets or creates the managed IBox wrapper for the Java box and takes over the
				// local reference.
				return Java.Lang.Object.GetObject<IBox>(handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetSampleDependenciesHandler()
		{
			if (cb_getSampleDependencies == null)
				cb_getSampleDependencies = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetSampleDependencies));
			return cb_getSampleDependencies;
		}

		static IntPtr n_GetSampleDependencies(IntPtr jnienv, IntPtr native__this)
		{
			ChangeTimeScaleTrack track = GetTrack(jnienv, native__this);
			return JavaList<Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.ToLocalJniHandle(track.SampleDependencies);
		}

		public virtual IList<Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry> SampleDependencies
		{
			[Register("getSampleDependencies", "()Ljava/util/List;", "GetGetSampleDependenciesHandler")]
			get {
				IntPtr handle = CallObjectGetter(ref id_getSampleDependencies, "getSampleDependencies", "()Ljava/util/List;");
				// Same list conversion as the other list getters, for sample dependency entries.
				return JavaList<Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.FromJniHandle(handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetSampleDescriptionBoxHandler()
		{
			if (cb_getSampleDescriptionBox == null)
				cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetSampleDescriptionBox));
			return cb_getSampleDescriptionBox;
		}

		static IntPtr n_GetSampleDescriptionBox(IntPtr jnienv, IntPtr native__this)
		{
			ChangeTimeScaleTrack track = GetTrack(jnienv, native__this);
			return JNIEnv.ToLocalJniHandle(track.SampleDescriptionBox);
		}

		public virtual SampleDescriptionBox SampleDescriptionBox
		{
			[Register("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				IntPtr handle = CallObjectGetter(ref id_getSampleDescriptionBox, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
				// The result is wrapped as a SampleDescriptionBox peer. Its contents stay on the
				// Java side.
				return Java.Lang.Object.GetObject<SampleDescriptionBox>(handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetSamplesHandler()
		{
			if (cb_getSamples == null)
				cb_getSamples = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetSamples));
			return cb_getSamples;
		}

		static IntPtr n_GetSamples(IntPtr jnienv, IntPtr native__this)
		{
			ChangeTimeScaleTrack track = GetTrack(jnienv, native__this);
			// Samples travel as a Java list of ByteBuffer objects, so the sample bytes are not
			// copied into .NET arrays here.
			return JavaList<ByteBuffer>.ToLocalJniHandle(track.Samples);
		}

		public virtual IList<ByteBuffer> Samples
		{
			[Register("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				IntPtr handle = CallObjectGetter(ref id_getSamples, "getSamples", "()Ljava/util/List;");
				return JavaList<ByteBuffer>.FromJniHandle(handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetSubsampleInformationBoxHandler()
		{
			if (cb_getSubsampleInformationBox == null)
				cb_getSubsampleInformationBox = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetSubsampleInformationBox));
			return cb_getSubsampleInformationBox;
		}

		static IntPtr n_GetSubsampleInformationBox(IntPtr jnienv, IntPtr native__this)
		{
			ChangeTimeScaleTrack track = GetTrack(jnienv, native__this);
			return JNIEnv.ToLocalJniHandle(track.SubsampleInformationBox);
		}

		public virtual SubSampleInformationBox SubsampleInformationBox
		{
			[Register("getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;", "GetGetSubsampleInformationBoxHandler")]
			get {
				IntPtr handle = CallObjectGetter(ref id_getSubsampleInformationBox, "getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;");
				// Same object pattern as SampleDescriptionBox, for the subsample information box.
				return Java.Lang.Object.GetObject<SubSampleInformationBox>(handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetTrackMetaDataHandler()
		{
			if (cb_getTrackMetaData == null)
				cb_getTrackMetaData = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetTrackMetaData));
			return cb_getTrackMetaData;
		}

		static IntPtr n_GetTrackMetaData(IntPtr jnienv, IntPtr native__this)
		{
			ChangeTimeScaleTrack track = GetTrack(jnienv, native__this);
			return JNIEnv.ToLocalJniHandle(track.TrackMetaData);
		}

		public virtual TrackMetaData TrackMetaData
		{
			[Register("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get {
				IntPtr handle = CallObjectGetter(ref id_getTrackMetaData, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;");
				// Returns the managed wrapper for the Java TrackMetaData object.
				return Java.Lang.Object.GetObject<TrackMetaData>(handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetSyncSamplesHandler()
		{
			if (cb_getSyncSamples == null)
				cb_getSyncSamples = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetSyncSamples));
			return cb_getSyncSamples;
		}

		static IntPtr n_GetSyncSamples(IntPtr jnienv, IntPtr native__this)
		{
			ChangeTimeScaleTrack track = GetTrack(jnienv, native__this);
			// Copies the managed long array returned by the virtual method into a new Java long
			// array for the Java caller.
			return JNIEnv.NewArray(track.GetSyncSamples());
		}

		/// <summary>
		/// A Java long[] is an object reference, so this method reuses CallObjectGetter with
		/// signature ()[J.
		/// </summary>
		[Register("getSyncSamples", "()[J", "GetGetSyncSamplesHandler")]
		public virtual long[] GetSyncSamples()
		{
			IntPtr handle = CallObjectGetter(ref id_getSyncSamples, "getSyncSamples", "()[J");
			// GetArray copies the Java array elements into a new .NET long array and, through
			// TransferLocalRef, frees the local reference.
			return (long[])JNIEnv.GetArray(handle, JniHandleOwnership.TransferLocalRef, typeof(long));
		}
	}
}
