/*
 * Exposes the Java class com/googlecode/mp4parser/authoring/tracks/AppendTrack to C# as a subclass
 * of AbstractTrack, so managed code can build one from an array of ITrack objects and read its
 * track properties. Each getter caches a JNI method ID in a static field and calls the Java
 * method, making a virtual call when the object is exactly AppendTrack and a nonvirtual call on
 * the registered class when it is a managed subclass. For calls coming the other way, each getter
 * has a static n_ method that Java reaches through a lazily created delegate; it finds the managed
 * wrapper and returns that wrapper's value as a new local JNI reference. The only shared state is
 * static caches of the class reference, method IDs and delegates, each filled on first use and
 * then reused.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Com.Coremedia.Iso.Boxes;
using Com.Googlecode.Mp4parser.Authoring;
using Java.Nio;
using Java.Lang;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/AppendTrack", DoNotGenerateAcw=true)]
	public class AppendTrack : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack {

		/// <summary>
		/// Cache for the global class reference; it starts as IntPtr.Zero and is filled by
		/// FindClass through the ref argument on first access, so later lookups reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method ID in this class is resolved against this reference, so it must name the
		/// same Java class given in the Register attribute above.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/AppendTrack", ref java_class_handle);
			}
		}

		/// <summary>
		/// The getters compare GetType() with ThresholdType; when they differ, this class is the
		/// target of a nonvirtual call, so the Java implementation runs and not a managed subclass
		/// override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AppendTrack); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer tells the base
		/// class whether the handle passed in becomes owned by this wrapper.
		/// </summary>
		protected AppendTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached JNI ID of the Java constructor that takes a Track array; resolved only on the
		/// path where the object is exactly AppendTrack.
		/// </summary>
		static IntPtr id_ctor_arrayLcom_googlecode_mp4parser_authoring_Track_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/constructor[@name='AppendTrack' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track']]"
		[Register (".ctor", "([Lcom/googlecode/mp4parser/authoring/Track;)V", "")]
		public unsafe AppendTrack (params global::Com.Googlecode.Mp4parser.Authoring.ITrack[] tracks)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already bound to this object, so creating a
			// second Java instance would orphan one of them; the constructor returns early.
			if (Handle != IntPtr.Zero)
				return;

			// The managed ITrack array is turned into a Java Track array, and its local reference
			// is released in the finally block below.
			IntPtr native_tracks = JNIEnv.NewArray (tracks);
			try {
				// One JValue slot on the stack holds the array argument; both creation paths below
				// pass the same buffer.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_tracks);
				// A managed subclass needs a Java instance of its own generated peer type, not of
				// AppendTrack, so creation goes through the runtime type and the constructor
				// signature string, and the cached constructor ID is not used.
				if (GetType () != typeof (AppendTrack)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "([Lcom/googlecode/mp4parser/authoring/Track;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Creation runs in two steps, StartCreateInstance to allocate and
					// FinishCreateInstance to run the constructor, and SetHandle binds the new
					// local reference in between, so the wrapper is attached before the Java
					// constructor body runs.
					JNIEnv.FinishCreateInstance (Handle, "([Lcom/googlecode/mp4parser/authoring/Track;)V", __args);
					return;
				}

				// Lazily resolves the constructor ID once; later constructions of plain
				// AppendTrack objects skip the lookup.
				if (id_ctor_arrayLcom_googlecode_mp4parser_authoring_Track_ == IntPtr.Zero)
					id_ctor_arrayLcom_googlecode_mp4parser_authoring_Track_ = JNIEnv.GetMethodID (class_ref, "<init>", "([Lcom/googlecode/mp4parser/authoring/Track;)V");
				// TransferLocalRef lets the wrapper take over the local reference returned by
				// StartCreateInstance.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_arrayLcom_googlecode_mp4parser_authoring_Track_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_arrayLcom_googlecode_mp4parser_authoring_Track_, __args);
			} finally {
				// Runs whether creation succeeded or threw; when tracks is null nothing is copied
				// back and no local reference is deleted.
				if (tracks != null) {
					// Copies the Java array's elements back into the managed array before the
					// local reference to the Java array is dropped.
					JNIEnv.CopyArray (native_tracks, tracks);
					JNIEnv.DeleteLocalRef (native_tracks);
				}
			}
		}

		/// <summary>
		/// Delegate cached for Java-to-managed dispatch of getCompositionTimeEntries; the Register
		/// attribute on the property names its factory method, GetGetCompositionTimeEntriesHandler.
		/// </summary>
		static Delegate cb_getCompositionTimeEntries;
		static IntPtr id_getCompositionTimeEntries;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first request and then keeps handing out the same instance.
		/// </summary>
		static Delegate GetGetCompositionTimeEntriesHandler ()
		{
			if (cb_getCompositionTimeEntries == null)
				cb_getCompositionTimeEntries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCompositionTimeEntries);
			return cb_getCompositionTimeEntries;
		}

		/// <summary>
		/// Entry point when Java calls getCompositionTimeEntries on an object whose managed wrapper
		/// may override the property.
		/// </summary>
		static IntPtr n_GetCompositionTimeEntries (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the caller keeps ownership of native__this; the wrapper only
			// borrows it to find the managed object.
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the managed property, which may be a subclass override, and converts the IList
			// into a Java list returned as a local reference.
			return JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.ToLocalJniHandle (__this.CompositionTimeEntries);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the AbstractTrack member so the value comes from the Java object.
		/// </summary>
		public override IList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry> CompositionTimeEntries {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/method[@name='getCompositionTimeEntries' and count(parameter)=0]"
			[Register ("getCompositionTimeEntries", "()Ljava/util/List;", "GetGetCompositionTimeEntriesHandler")]
			get {
				// Resolves the method ID once against class_ref and caches it for later calls.
				if (id_getCompositionTimeEntries == IntPtr.Zero)
					id_getCompositionTimeEntries = JNIEnv.GetMethodID (class_ref, "getCompositionTimeEntries", "()Ljava/util/List;");
				// Exact type gets a virtual call, so Java-side overrides still apply; a managed
				// subclass gets a nonvirtual call, because a virtual call would be routed back
				// through n_GetCompositionTimeEntries into the subclass override. The nonvirtual
				// branch looks up the method ID on every call, and either branch wraps the
				// returned list with TransferLocalRef.
				if (GetType () == ThresholdType)
					return JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getCompositionTimeEntries), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCompositionTimeEntries", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same caching and dispatch pattern as the composition-time member, applied to
		/// getDecodingTimeEntries.
		/// </summary>
		static Delegate cb_getDecodingTimeEntries;
		static IntPtr id_getDecodingTimeEntries;
#pragma warning disable 0169
		static Delegate GetGetDecodingTimeEntriesHandler ()
		{
			if (cb_getDecodingTimeEntries == null)
				cb_getDecodingTimeEntries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDecodingTimeEntries);
			return cb_getDecodingTimeEntries;
		}

		static IntPtr n_GetDecodingTimeEntries (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed list of TimeToSampleBox entries is converted into a Java list for the
			// Java caller.
			return JavaList<global::Com.Coremedia.Iso.Boxes.TimeToSampleBox.Entry>.ToLocalJniHandle (__this.DecodingTimeEntries);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the Java list wrapped as an IList of TimeToSampleBox entries.
		/// </summary>
		public override IList<global::Com.Coremedia.Iso.Boxes.TimeToSampleBox.Entry> DecodingTimeEntries {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/method[@name='getDecodingTimeEntries' and count(parameter)=0]"
			[Register ("getDecodingTimeEntries", "()Ljava/util/List;", "GetGetDecodingTimeEntriesHandler")]
			get {
				if (id_getDecodingTimeEntries == IntPtr.Zero)
					id_getDecodingTimeEntries = JNIEnv.GetMethodID (class_ref, "getDecodingTimeEntries", "()Ljava/util/List;");
				if (GetType () == ThresholdType)
					return JavaList<global::Com.Coremedia.Iso.Boxes.TimeToSampleBox.Entry>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getDecodingTimeEntries), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<global::Com.Coremedia.Iso.Boxes.TimeToSampleBox.Entry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDecodingTimeEntries", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate and method ID cache for getHandler, which returns a Java string.
		/// </summary>
		static Delegate cb_getHandler;
		static IntPtr id_getHandler;
#pragma warning disable 0169
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHandler);
			return cb_getHandler;
		}

		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Strings are not wrapped objects, so the managed value is copied into a new Java
			// string.
			return JNIEnv.NewString (__this.Handler);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the AbstractTrack Handler property with the string read from the Java object.
		/// </summary>
		public override string Handler {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/method[@name='getHandler' and count(parameter)=0]"
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				if (id_getHandler == IntPtr.Zero)
					id_getHandler = JNIEnv.GetMethodID (class_ref, "getHandler", "()Ljava/lang/String;");
				// JNIEnv.GetString reads the returned jstring into a managed string and releases
				// the local reference because of TransferLocalRef.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHandler), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHandler", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for getMediaHeaderBox, whose Java return type is the Box interface.
		/// </summary>
		static Delegate cb_getMediaHeaderBox;
		static IntPtr id_getMediaHeaderBox;
#pragma warning disable 0169
		static Delegate GetGetMediaHeaderBoxHandler ()
		{
			if (cb_getMediaHeaderBox == null)
				cb_getMediaHeaderBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMediaHeaderBox);
			return cb_getMediaHeaderBox;
		}

		static IntPtr n_GetMediaHeaderBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the JNI handle of the managed IBox as a local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.MediaHeaderBox);
		}
#pragma warning restore 0169

		/// <summary>
		/// The returned Java object is wrapped as an IBox interface, not a concrete box class.
		/// </summary>
		public override global::Com.Coremedia.Iso.Boxes.IBox MediaHeaderBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/method[@name='getMediaHeaderBox' and count(parameter)=0]"
			[Register ("getMediaHeaderBox", "()Lcom/coremedia/iso/boxes/Box;", "GetGetMediaHeaderBoxHandler")]
			get {
				if (id_getMediaHeaderBox == IntPtr.Zero)
					id_getMediaHeaderBox = JNIEnv.GetMethodID (class_ref, "getMediaHeaderBox", "()Lcom/coremedia/iso/boxes/Box;");
				// GetObject finds or creates the managed wrapper for the returned reference and
				// takes ownership of it.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_getMediaHeaderBox), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMediaHeaderBox", "()Lcom/coremedia/iso/boxes/Box;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for getSampleDependencies, which returns a list of SampleDependencyTypeBox
		/// entries.
		/// </summary>
		static Delegate cb_getSampleDependencies;
		static IntPtr id_getSampleDependencies;
#pragma warning disable 0169
		static Delegate GetGetSampleDependenciesHandler ()
		{
			if (cb_getSampleDependencies == null)
				cb_getSampleDependencies = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDependencies);
			return cb_getSampleDependencies;
		}

		static IntPtr n_GetSampleDependencies (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.ToLocalJniHandle (__this.SampleDependencies);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the Java list wrapped as an IList of SampleDependencyTypeBox entries.
		/// </summary>
		public override IList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry> SampleDependencies {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/method[@name='getSampleDependencies' and count(parameter)=0]"
			[Register ("getSampleDependencies", "()Ljava/util/List;", "GetGetSampleDependenciesHandler")]
			get {
				if (id_getSampleDependencies == IntPtr.Zero)
					id_getSampleDependencies = JNIEnv.GetMethodID (class_ref, "getSampleDependencies", "()Ljava/util/List;");
				if (GetType () == ThresholdType)
					return JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSampleDependencies), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDependencies", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for getSampleDescriptionBox, whose return type is the concrete
		/// SampleDescriptionBox class.
		/// </summary>
		static Delegate cb_getSampleDescriptionBox;
		static IntPtr id_getSampleDescriptionBox;
#pragma warning disable 0169
		static Delegate GetGetSampleDescriptionBoxHandler ()
		{
			if (cb_getSampleDescriptionBox == null)
				cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDescriptionBox);
			return cb_getSampleDescriptionBox;
		}

		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java result is wrapped as a SampleDescriptionBox.
		/// </summary>
		public override global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				if (id_getSampleDescriptionBox == IntPtr.Zero)
					id_getSampleDescriptionBox = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallObjectMethod  (Handle, id_getSampleDescriptionBox), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for getSamples, which returns a list of ByteBuffer objects.
		/// </summary>
		static Delegate cb_getSamples;
		static IntPtr id_getSamples;
#pragma warning disable 0169
		static Delegate GetGetSamplesHandler ()
		{
			if (cb_getSamples == null)
				cb_getSamples = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSamples);
			return cb_getSamples;
		}

		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands the managed ByteBuffer list back to Java as a local list reference.
			return JavaList<global::Java.Nio.ByteBuffer>.ToLocalJniHandle (__this.Samples);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each element of the returned list is a ByteBuffer wrapper around a Java buffer.
		/// </summary>
		public override IList<global::Java.Nio.ByteBuffer> Samples {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/method[@name='getSamples' and count(parameter)=0]"
			[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				if (id_getSamples == IntPtr.Zero)
					id_getSamples = JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/List;");
				if (GetType () == ThresholdType)
					return JavaList<global::Java.Nio.ByteBuffer>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<global::Java.Nio.ByteBuffer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSamples", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for getSubsampleInformationBox; the method name uses Subsample while the box type
		/// is SubSampleInformationBox.
		/// </summary>
		static Delegate cb_getSubsampleInformationBox;
		static IntPtr id_getSubsampleInformationBox;
#pragma warning disable 0169
		static Delegate GetGetSubsampleInformationBoxHandler ()
		{
			if (cb_getSubsampleInformationBox == null)
				cb_getSubsampleInformationBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSubsampleInformationBox);
			return cb_getSubsampleInformationBox;
		}

		static IntPtr n_GetSubsampleInformationBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SubsampleInformationBox);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java result is wrapped as a SubSampleInformationBox.
		/// </summary>
		public override global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox SubsampleInformationBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/method[@name='getSubsampleInformationBox' and count(parameter)=0]"
			[Register ("getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;", "GetGetSubsampleInformationBoxHandler")]
			get {
				if (id_getSubsampleInformationBox == IntPtr.Zero)
					id_getSubsampleInformationBox = JNIEnv.GetMethodID (class_ref, "getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (JNIEnv.CallObjectMethod  (Handle, id_getSubsampleInformationBox), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for getTrackMetaData.
		/// </summary>
		static Delegate cb_getTrackMetaData;
		static IntPtr id_getTrackMetaData;
#pragma warning disable 0169
		static Delegate GetGetTrackMetaDataHandler ()
		{
			if (cb_getTrackMetaData == null)
				cb_getTrackMetaData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackMetaData);
			return cb_getTrackMetaData;
		}

		static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java result is wrapped as a TrackMetaData.
		/// </summary>
		public override global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/method[@name='getTrackMetaData' and count(parameter)=0]"
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get {
				if (id_getTrackMetaData == IntPtr.Zero)
					id_getTrackMetaData = JNIEnv.GetMethodID (class_ref, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallObjectMethod  (Handle, id_getTrackMetaData), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for getSyncSamples, whose JNI signature returns a Java long array.
		/// </summary>
		static Delegate cb_getSyncSamples;
		static IntPtr id_getSyncSamples;
#pragma warning disable 0169
		static Delegate GetGetSyncSamplesHandler ()
		{
			if (cb_getSyncSamples == null)
				cb_getSyncSamples = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSyncSamples);
			return cb_getSyncSamples;
		}

		static IntPtr n_GetSyncSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the managed long array into a new Java array returned to the caller.
			return JNIEnv.NewArray (__this.GetSyncSamples ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/method[@name='getSyncSamples' and count(parameter)=0]"
		[Register ("getSyncSamples", "()[J", "GetGetSyncSamplesHandler")]
		public override unsafe long[] GetSyncSamples ()
		{
			// This member is a method rather than a property because the Java signature returns a
			// primitive array, and it caches its ID like the getters.
			if (id_getSyncSamples == IntPtr.Zero)
				id_getSyncSamples = JNIEnv.GetMethodID (class_ref, "getSyncSamples", "()[J");
			// GetArray copies the Java long array into a managed long[] and releases the local
			// reference; a managed subclass again gets a nonvirtual call on ThresholdClass.
			if (GetType () == ThresholdType)
				return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getSyncSamples), JniHandleOwnership.TransferLocalRef, typeof (long));
			else
				return (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSyncSamples", "()[J")), JniHandleOwnership.TransferLocalRef, typeof (long));
		}

	}
}
