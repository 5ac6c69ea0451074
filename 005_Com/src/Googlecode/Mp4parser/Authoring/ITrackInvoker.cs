/*
 * Wraps a Java object of the track type so managed code can call its getters through JNI, and
 * provides callbacks that let Java calls reach a managed ITrack implementation. The constructor
 * checks the handle against the Java class and keeps a global reference to the object's runtime
 * class. Each getter resolves its method ID against that class on first use, caches it, and calls
 * the method, taking ownership of the returned local reference. Each n_ method goes the other way:
 * it finds the managed ITrack for a Java handle, reads the matching member, and returns a new
 * local JNI handle or primitive. Its cached delegate is built on demand by the matching
 * Get...Handler method. Dispose releases the class reference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring
{
	/// <summary>
	/// Binds this invoker to the Java type name given here, and DoNotGenerateAcw stops a Java
	/// callable wrapper from being generated for this managed class.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/Track", DoNotGenerateAcw=true)]
	internal class ITrackInvoker : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.Authoring.ITrack {
		/// <summary>
		/// Looked up once when the type is initialized and shared by all instances. Validate uses
		/// it only for the instance-of check, and it is never released.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/Track");

		/// <summary>
		/// Global reference to the class returned by GetObjectClass for this instance, which may be
		/// a subclass of the track type. Every id_ field is resolved against it. It is set in the
		/// constructor and reset to zero by Dispose, so getters must not run after disposal.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ITrackInvoker); }
		}

		/// <summary>
		/// Hides the base GetObject so callers get the result typed as ITrack. The transfer
		/// argument decides whether the wrapper takes over the caller's reference to the handle.
		/// </summary>
		public static new global::Com.Googlecode.Mp4parser.Authoring.ITrack GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle of the wrong Java type is
		/// rejected before the base class adopts it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The error message names the handle's actual Java class next to the expected one, for
			// example a String handle reports java.lang.String.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                                               JNIEnv.GetClassNameFromInstance (handle), "com.googlecode.mp4parser.authoring.Track"));
			return handle;
		}

		/// <summary>
		/// Releases only the class reference that this invoker created. The object handle itself is
		/// left to base.Dispose.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field makes a second Dispose call skip DeleteGlobalRef, so the same
			// global reference is never deleted twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Handle is valid inside the body because Validate has already run and the base
		/// constructor has taken the handle with the given transfer mode.
		/// </summary>
		public ITrackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only until the current JNI
			// frame returns.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Promotes the class to a global reference so the id_ lookups can use it on later
			// calls, long after this constructor has returned.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is no longer needed once the global one exists, and deleting it
			// frees its slot in the local reference table.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Holds the JNI-callable delegate for n_GetCompositionTimeEntries once it has been built,
		/// so it is created on first request and reused after that.
		/// </summary>
		static Delegate cb_getCompositionTimeEntries;
#pragma warning disable 0169
		/// <summary>
		/// Wraps the static callback with JNINativeWrapper.CreateDelegate. The Func signature (env,
		/// this) returning IntPtr matches a no-argument Java method that returns an object.
		/// </summary>
		static Delegate GetGetCompositionTimeEntriesHandler ()
		{
			if (cb_getCompositionTimeEntries == null)
				cb_getCompositionTimeEntries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCompositionTimeEntries);
			return cb_getCompositionTimeEntries;
		}

		/// <summary>
		/// Called with a borrowed reference to the Java object, so DoNotTransfer leaves ownership
		/// with the caller. The managed list is turned into a new local Java list handle that is
		/// returned to Java.
		/// </summary>
		static IntPtr n_GetCompositionTimeEntries (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.ToLocalJniHandle (__this.CompositionTimeEntries);
		}
#pragma warning restore 0169

		/// <summary>
		/// A value of zero means the method ID has not been resolved yet. After the first
		/// successful lookup it is reused for every later call on this instance.
		/// </summary>
		IntPtr id_getCompositionTimeEntries;
		public IList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry> CompositionTimeEntries {
			get {
				if (id_getCompositionTimeEntries == IntPtr.Zero)
					id_getCompositionTimeEntries = JNIEnv.GetMethodID (class_ref, "getCompositionTimeEntries", "()Ljava/util/List;");
				// TransferLocalRef hands the call's local reference to the JavaList wrapper, so
				// the caller does not delete it.
				return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getCompositionTimeEntries), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getDecodingTimeEntries;
#pragma warning disable 0169
		static Delegate GetGetDecodingTimeEntriesHandler ()
		{
			if (cb_getDecodingTimeEntries == null)
				cb_getDecodingTimeEntries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDecodingTimeEntries);
			return cb_getDecodingTimeEntries;
		}

		/// <summary>
		/// Same path as n_GetCompositionTimeEntries, but for decoding time-to-sample entries.
		/// </summary>
		static IntPtr n_GetDecodingTimeEntries (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.TimeToSampleBox.Entry>.ToLocalJniHandle (__this.DecodingTimeEntries);
		}
#pragma warning restore 0169

		IntPtr id_getDecodingTimeEntries;
		public IList<global::Com.Coremedia.Iso.Boxes.TimeToSampleBox.Entry> DecodingTimeEntries {
			get {
				if (id_getDecodingTimeEntries == IntPtr.Zero)
					id_getDecodingTimeEntries = JNIEnv.GetMethodID (class_ref, "getDecodingTimeEntries", "()Ljava/util/List;");
				// Wraps the returned Java list as an IList of TimeToSampleBox entries. Ownership
				// of the local reference passes to the wrapper.
				return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.TimeToSampleBox.Entry>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getDecodingTimeEntries), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getHandler;
#pragma warning disable 0169
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHandler);
			return cb_getHandler;
		}

		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString turns the managed string into a Java string local reference for the
			// caller.
			return JNIEnv.NewString (__this.Handler);
		}
#pragma warning restore 0169

		IntPtr id_getHandler;
		public string Handler {
			get {
				if (id_getHandler == IntPtr.Zero)
					id_getHandler = JNIEnv.GetMethodID (class_ref, "getHandler", "()Ljava/lang/String;");
				// GetString reads the Java string into a managed string and, because of
				// TransferLocalRef, takes care of the call's local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHandler), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isEnabled;
#pragma warning disable 0169
		static Delegate GetIsEnabledHandler ()
		{
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabled);
			return cb_isEnabled;
		}

		/// <summary>
		/// A bool result needs no reference handling, so the managed value is returned to Java as
		/// it is.
		/// </summary>
		static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsEnabled;
		}
#pragma warning restore 0169

		IntPtr id_isEnabled;
		public bool IsEnabled {
			get {
				if (id_isEnabled == IntPtr.Zero)
					id_isEnabled = JNIEnv.GetMethodID (class_ref, "isEnabled", "()Z");
				// CallBooleanMethod returns a primitive, so unlike the object getters there is no
				// local reference to transfer or release.
				return JNIEnv.CallBooleanMethod  (Handle, id_isEnabled);
			}
		}

		static Delegate cb_isInMovie;
#pragma warning disable 0169
		static Delegate GetIsInMovieHandler ()
		{
			if (cb_isInMovie == null)
				cb_isInMovie = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInMovie);
			return cb_isInMovie;
		}

		static bool n_IsInMovie (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInMovie;
		}
#pragma warning restore 0169

		IntPtr id_isInMovie;
		public bool IsInMovie {
			get {
				if (id_isInMovie == IntPtr.Zero)
					id_isInMovie = JNIEnv.GetMethodID (class_ref, "isInMovie", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isInMovie);
			}
		}

		static Delegate cb_isInPoster;
#pragma warning disable 0169
		static Delegate GetIsInPosterHandler ()
		{
			if (cb_isInPoster == null)
				cb_isInPoster = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInPoster);
			return cb_isInPoster;
		}

		static bool n_IsInPoster (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInPoster;
		}
#pragma warning restore 0169

		IntPtr id_isInPoster;
		public bool IsInPoster {
			get {
				if (id_isInPoster == IntPtr.Zero)
					id_isInPoster = JNIEnv.GetMethodID (class_ref, "isInPoster", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isInPoster);
			}
		}

		static Delegate cb_isInPreview;
#pragma warning disable 0169
		static Delegate GetIsInPreviewHandler ()
		{
			if (cb_isInPreview == null)
				cb_isInPreview = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInPreview);
			return cb_isInPreview;
		}

		static bool n_IsInPreview (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInPreview;
		}
#pragma warning restore 0169

		IntPtr id_isInPreview;
		public bool IsInPreview {
			get {
				if (id_isInPreview == IntPtr.Zero)
					id_isInPreview = JNIEnv.GetMethodID (class_ref, "isInPreview", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isInPreview);
			}
		}

		static Delegate cb_getMediaHeaderBox;
#pragma warning disable 0169
		static Delegate GetGetMediaHeaderBoxHandler ()
		{
			if (cb_getMediaHeaderBox == null)
				cb_getMediaHeaderBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMediaHeaderBox);
			return cb_getMediaHeaderBox;
		}

		static IntPtr n_GetMediaHeaderBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a new local reference for the managed box's Java peer.
			return JNIEnv.ToLocalJniHandle (__this.MediaHeaderBox);
		}
#pragma warning restore 0169

		IntPtr id_getMediaHeaderBox;
		public global::Com.Coremedia.Iso.Boxes.IBox MediaHeaderBox {
			get {
				if (id_getMediaHeaderBox == IntPtr.Zero)
					id_getMediaHeaderBox = JNIEnv.GetMethodID (class_ref, "getMediaHeaderBox", "()Lcom/coremedia/iso/boxes/Box;");
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_getMediaHeaderBox), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSampleDependencies;
#pragma warning disable 0169
		static Delegate GetGetSampleDependenciesHandler ()
		{
			if (cb_getSampleDependencies == null)
				cb_getSampleDependencies = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDependencies);
			return cb_getSampleDependencies;
		}

		static IntPtr n_GetSampleDependencies (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.ToLocalJniHandle (__this.SampleDependencies);
		}
#pragma warning restore 0169

		IntPtr id_getSampleDependencies;
		public IList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry> SampleDependencies {
			get {
				if (id_getSampleDependencies == IntPtr.Zero)
					id_getSampleDependencies = JNIEnv.GetMethodID (class_ref, "getSampleDependencies", "()Ljava/util/List;");
				// Same list-wrapping path as the other List getters, typed as
				// SampleDependencyTypeBox entries.
				return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSampleDependencies), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSampleDescriptionBox;
#pragma warning disable 0169
		static Delegate GetGetSampleDescriptionBoxHandler ()
		{
			if (cb_getSampleDescriptionBox == null)
				cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDescriptionBox);
			return cb_getSampleDescriptionBox;
		}

		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}
#pragma warning restore 0169

		IntPtr id_getSampleDescriptionBox;
		public global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			get {
				if (id_getSampleDescriptionBox == IntPtr.Zero)
					id_getSampleDescriptionBox = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallObjectMethod  (Handle, id_getSampleDescriptionBox), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSamples;
#pragma warning disable 0169
		static Delegate GetGetSamplesHandler ()
		{
			if (cb_getSamples == null)
				cb_getSamples = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSamples);
			return cb_getSamples;
		}

		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each managed ByteBuffer is a Java-backed object, so the list is passed back as a
			// Java list of those buffers.
			return global::Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.ToLocalJniHandle (__this.Samples);
		}
#pragma warning restore 0169

		IntPtr id_getSamples;
		public IList<global::Java.Nio.ByteBuffer> Samples {
			get {
				if (id_getSamples == IntPtr.Zero)
					id_getSamples = JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/List;");
				// The samples come back as a live JavaList wrapper around the Java list rather
				// than a managed array.
				return global::Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSubsampleInformationBox;
#pragma warning disable 0169
		static Delegate GetGetSubsampleInformationBoxHandler ()
		{
			if (cb_getSubsampleInformationBox == null)
				cb_getSubsampleInformationBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSubsampleInformationBox);
			return cb_getSubsampleInformationBox;
		}

		static IntPtr n_GetSubsampleInformationBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SubsampleInformationBox);
		}
#pragma warning restore 0169

		IntPtr id_getSubsampleInformationBox;
		public global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox SubsampleInformationBox {
			get {
				if (id_getSubsampleInformationBox == IntPtr.Zero)
					id_getSubsampleInformationBox = JNIEnv.GetMethodID (class_ref, "getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;");
				// Wrapped as SubSampleInformationBox. The signature spells it
				// SubSampleInformationBox, which differs in case from the property name.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (JNIEnv.CallObjectMethod  (Handle, id_getSubsampleInformationBox), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getTrackMetaData;
#pragma warning disable 0169
		static Delegate GetGetTrackMetaDataHandler ()
		{
			if (cb_getTrackMetaData == null)
				cb_getTrackMetaData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackMetaData);
			return cb_getTrackMetaData;
		}

		static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}
#pragma warning restore 0169

		IntPtr id_getTrackMetaData;
		public global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			get {
				if (id_getTrackMetaData == IntPtr.Zero)
					id_getTrackMetaData = JNIEnv.GetMethodID (class_ref, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;");
				// Returns the metadata object as a managed TrackMetaData wrapper, with ownership
				// of the local reference passed to it.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallObjectMethod  (Handle, id_getTrackMetaData), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSyncSamples;
#pragma warning disable 0169
		static Delegate GetGetSyncSamplesHandler ()
		{
			if (cb_getSyncSamples == null)
				cb_getSyncSamples = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSyncSamples);
			return cb_getSyncSamples;
		}

		static IntPtr n_GetSyncSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray builds a Java long array from the managed result of GetSyncSamples, and
			// that array is returned to the caller.
			return JNIEnv.NewArray (__this.GetSyncSamples ());
		}
#pragma warning restore 0169

		IntPtr id_getSyncSamples;
		/// <summary>
		/// Exposed as a method rather than a property, unlike the other getters, so the
		/// n_GetSyncSamples callback calls it as GetSyncSamples().
		/// </summary>
		public long[] GetSyncSamples ()
		{
			if (id_getSyncSamples == IntPtr.Zero)
				id_getSyncSamples = JNIEnv.GetMethodID (class_ref, "getSyncSamples", "()[J");
			// GetArray turns the Java long array into a managed long[] whose element type is long,
			// and TransferLocalRef means it also takes care of the returned local reference.
			return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getSyncSamples), JniHandleOwnership.TransferLocalRef, typeof (long));
		}
	}
}
