/*
 * Lets managed code call into a Java AbstractTrack object through JNI, which it needs because the
 * managed AbstractTrack type is abstract. Each override follows the same path. It looks up the
 * Java method ID on first use and caches it in its own static field. It then calls that method on
 * Handle and turns the returned local reference into a managed list, string, box or long array.
 * The cached IDs are the only shared state, and calls need nothing beyond a valid Handle.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/AbstractTrack", DoNotGenerateAcw=true)]
	internal class AbstractTrackInvoker : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack {

		/// <summary>
		/// Wraps an existing Java AbstractTrack reference. The transfer argument tells the base
		/// class whether this wrapper takes ownership of the handle.
		/// </summary>
		public AbstractTrackInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{}

		/// <summary>
		/// Reports this invoker as the managed type the binding base compares against when it
		/// decides how to dispatch calls.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (AbstractTrackInvoker); }
		}

		/// <summary>
		/// JNI method ID for getCompositionTimeEntries. It stays zero until the first read of
		/// CompositionTimeEntries, and under JNI it stays usable afterwards while the class is
		/// loaded.
		/// </summary>
		static IntPtr id_getCompositionTimeEntries;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='getCompositionTimeEntries' and count(parameter)=0]"
		public override unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry> CompositionTimeEntries {
			[Register ("getCompositionTimeEntries", "()Ljava/util/List;", "GetGetCompositionTimeEntriesHandler")]
			get {
				// The lookup runs only while the cached ID is zero. The signature string must
				// match the Java method exactly, or GetMethodID finds nothing.
				if (id_getCompositionTimeEntries == IntPtr.Zero)
					id_getCompositionTimeEntries = JNIEnv.GetMethodID (class_ref, "getCompositionTimeEntries", "()Ljava/util/List;");
				// CallObjectMethod dispatches virtually, so the concrete Java subclass's
				// implementation runs. TransferLocalRef hands the returned local reference to the
				// JavaList wrapper, which then owns its release.
				return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getCompositionTimeEntries), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached method ID for getDecodingTimeEntries, filled on first read of
		/// DecodingTimeEntries.
		/// </summary>
		static IntPtr id_getDecodingTimeEntries;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='getDecodingTimeEntries' and count(parameter)=0]"
		public override unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.TimeToSampleBox.Entry> DecodingTimeEntries {
			[Register ("getDecodingTimeEntries", "()Ljava/util/List;", "GetGetDecodingTimeEntriesHandler")]
			get {
				if (id_getDecodingTimeEntries == IntPtr.Zero)
					id_getDecodingTimeEntries = JNIEnv.GetMethodID (class_ref, "getDecodingTimeEntries", "()Ljava/util/List;");
				// The returned java.util.List is wrapped as a list of TimeToSampleBox entries,
				// with ownership of the local reference passed to the wrapper.
				return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.TimeToSampleBox.Entry>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getDecodingTimeEntries), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached method ID for getHandler, filled on first read of Handler.
		/// </summary>
		static IntPtr id_getHandler;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='getHandler' and count(parameter)=0]"
		public override unsafe string Handler {
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				if (id_getHandler == IntPtr.Zero)
					id_getHandler = JNIEnv.GetMethodID (class_ref, "getHandler", "()Ljava/lang/String;");
				// The Java string reference is converted to a managed string, and the local
				// reference is given up in the process.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getHandler), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached method ID for getMediaHeaderBox, filled on first read of MediaHeaderBox.
		/// </summary>
		static IntPtr id_getMediaHeaderBox;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='getMediaHeaderBox' and count(parameter)=0]"
		public override unsafe global::Com.Coremedia.Iso.Boxes.IBox MediaHeaderBox {
			[Register ("getMediaHeaderBox", "()Lcom/coremedia/iso/boxes/Box;", "GetGetMediaHeaderBoxHandler")]
			get {
				if (id_getMediaHeaderBox == IntPtr.Zero)
					id_getMediaHeaderBox = JNIEnv.GetMethodID (class_ref, "getMediaHeaderBox", "()Lcom/coremedia/iso/boxes/Box;");
				// The Java method returns the Box interface type, so GetObject yields an IBox peer
				// rather than a concrete box class.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod (Handle, id_getMediaHeaderBox), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached method ID for getSampleDependencies, filled on first read of SampleDependencies.
		/// </summary>
		static IntPtr id_getSampleDependencies;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='getSampleDependencies' and count(parameter)=0]"
		public override unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry> SampleDependencies {
			[Register ("getSampleDependencies", "()Ljava/util/List;", "GetGetSampleDependenciesHandler")]
			get {
				if (id_getSampleDependencies == IntPtr.Zero)
					id_getSampleDependencies = JNIEnv.GetMethodID (class_ref, "getSampleDependencies", "()Ljava/util/List;");
				// The list elements are typed as SampleDependencyTypeBox entries on the managed
				// side.
				return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSampleDependencies), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached method ID for getSampleDescriptionBox, filled on first read.
		/// </summary>
		static IntPtr id_getSampleDescriptionBox;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
		public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				if (id_getSampleDescriptionBox == IntPtr.Zero)
					id_getSampleDescriptionBox = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
				// Returns the managed peer of the Java SampleDescriptionBox, which takes over the
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallObjectMethod (Handle, id_getSampleDescriptionBox), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached method ID for getSamples, filled on first read of Samples.
		/// </summary>
		static IntPtr id_getSamples;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='getSamples' and count(parameter)=0]"
		public override unsafe global::System.Collections.Generic.IList<global::Java.Nio.ByteBuffer> Samples {
			[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				if (id_getSamples == IntPtr.Zero)
					id_getSamples = JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/List;");
				// Each element of the returned list is a Java ByteBuffer seen through its managed
				// wrapper.
				return global::Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached method ID for getSubsampleInformationBox, filled on first read.
		/// </summary>
		static IntPtr id_getSubsampleInformationBox;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='getSubsampleInformationBox' and count(parameter)=0]"
		public override unsafe global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox SubsampleInformationBox {
			[Register ("getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;", "GetGetSubsampleInformationBoxHandler")]
			get {
				if (id_getSubsampleInformationBox == IntPtr.Zero)
					id_getSubsampleInformationBox = JNIEnv.GetMethodID (class_ref, "getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;");
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (JNIEnv.CallObjectMethod (Handle, id_getSubsampleInformationBox), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached method ID for getTrackMetaData, filled on first read of TrackMetaData.
		/// </summary>
		static IntPtr id_getTrackMetaData;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='getTrackMetaData' and count(parameter)=0]"
		public override unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get {
				if (id_getTrackMetaData == IntPtr.Zero)
					id_getTrackMetaData = JNIEnv.GetMethodID (class_ref, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;");
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallObjectMethod (Handle, id_getTrackMetaData), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached method ID for getSyncSamples. This member is bound as a method, not a property,
		/// and it returns a Java long array.
		/// </summary>
		static IntPtr id_getSyncSamples;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='getSyncSamples' and count(parameter)=0]"
		[Register ("getSyncSamples", "()[J", "GetGetSyncSamplesHandler")]
		public override unsafe long[] GetSyncSamples ()
		{
			// The signature ()[J names a method with no parameters that returns a Java long[].
			if (id_getSyncSamples == IntPtr.Zero)
				id_getSyncSamples = JNIEnv.GetMethodID (class_ref, "getSyncSamples", "()[J");
			// GetArray uses typeof(long) as the element type to turn the Java array into a managed
			// long[]. The cast depends on that element type.
			return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getSyncSamples), JniHandleOwnership.TransferLocalRef, typeof (long));
		}

	}
}
