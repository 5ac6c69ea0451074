/*
 * Binds the Java track type as a read-only view. Timing entry lists, sample dependency entries and
 * the sample buffers are exposed as lists. The track also exposes a handler string, boolean
 * placement flags, media header and sample description boxes, subsample information and metadata.
 * Sync sample numbers come from a method rather than a property. The using aliases give short
 * names to the box types whose nested Entry types type those lists.
 */
using Android.Runtime;

using System;
using Com.Googlecode.Mp4parser.Authoring;
using Java.Nio;
using TimeToSample = Com.Coremedia.Iso.Boxes.TimeToSampleBox;
using CompositionTimeToSample = Com.Coremedia.Iso.Boxes.CompositionTimeToSample;
using SampleDependencyType = Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox;
using SubSampleInformation = Com.Coremedia.Iso.Boxes.SubSampleInformationBox;
using Com.Coremedia.Iso.Boxes;
using System.Collections.Generic;

namespace Com.Googlecode.Mp4parser.Authoring
{
	/// <summary>
	/// Every getter's connector points at ITrackInvoker in the Yasea assembly.
	/// </summary>
	[Register("com/googlecode/mp4parser/authoring/Track", "", "Com.Googlecode.Mp4parser.Authoring.ITrackInvoker")]
	public interface ITrack : IJavaObject, IDisposable
	{
		/// <summary>
		/// Java returns a raw java.util.List, and the binding types it as a list of the nested
		/// Entry class.
		/// </summary>
		IList<CompositionTimeToSample.Entry> CompositionTimeEntries {
			[Register("getCompositionTimeEntries", "()Ljava/util/List;", "GetGetCompositionTimeEntriesHandler:Com.Googlecode.Mp4parser.Authoring.ITrackInvoker, Yasea")]
			get;
		}

		/// <summary>
		/// Same raw List mapping, typed with the Entry class nested in TimeToSampleBox.
		/// </summary>
		IList<TimeToSample.Entry> DecodingTimeEntries {
			[Register("getDecodingTimeEntries", "()Ljava/util/List;", "GetGetDecodingTimeEntriesHandler:Com.Googlecode.Mp4parser.Authoring.ITrackInvoker, Yasea")]
			get;
		}

		string Handler {
			[Register("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler:Com.Googlecode.Mp4parser.Authoring.ITrackInvoker, Yasea")]
			get;
		}

		/// <summary>
		/// This and the three following flags are Java booleans (Z), bound to isX methods rather
		/// than getters.
		/// </summary>
		bool IsEnabled {
			[Register("isEnabled", "()Z", "GetIsEnabledHandler:Com.Googlecode.Mp4parser.Authoring.ITrackInvoker, Yasea")]
			get;
		}

		bool IsInMovie {
			[Register("isInMovie", "()Z", "GetIsInMovieHandler:Com.Googlecode.Mp4parser.Authoring.ITrackInvoker, Yasea")]
			get;
		}

		bool IsInPoster {
			[Register("isInPoster", "()Z", "GetIsInPosterHandler:Com.Googlecode.Mp4parser.Authoring.ITrackInvoker, Yasea")]
			get;
		}

		bool IsInPreview {
			[Register("isInPreview", "()Z", "GetIsInPreviewHandler:Com.Googlecode.Mp4parser.Authoring.ITrackInvoker, Yasea")]
			get;
		}

		/// <summary>
		/// Typed only as the base box interface, so callers must cast to reach specific header
		/// fields.
		/// </summary>
		IBox MediaHeaderBox {
			[Register("getMediaHeaderBox", "()Lcom/coremedia/iso/boxes/Box;", "GetGetMediaHeaderBoxHandler:Com.Googlecode.Mp4parser.Authoring.ITrackInvoker, Yasea")]
			get;
		}

		IList<SampleDependencyType.Entry> SampleDependencies {
			[Register("getSampleDependencies", "()Ljava/util/List;", "GetGetSampleDependenciesHandler:Com.Googlecode.Mp4parser.Authoring.ITrackInvoker, Yasea")]
			get;
		}

		SampleDescriptionBox SampleDescriptionBox {
			[Register("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler:Com.Googlecode.Mp4parser.Authoring.ITrackInvoker, Yasea")]
			get;
		}

		/// <summary>
		/// Each element is a java.nio.ByteBuffer holding one sample's data.
		/// </summary>
		IList<Java.Nio.ByteBuffer> Samples {
			[Register("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler:Com.Googlecode.Mp4parser.Authoring.ITrackInvoker, Yasea")]
			get;
		}

		SubSampleInformation SubsampleInformationBox {
			[Register("getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;", "GetGetSubsampleInformationBoxHandler:Com.Googlecode.Mp4parser.Authoring.ITrackInvoker, Yasea")]
			get;
		}

		TrackMetaData TrackMetaData {
			[Register("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler:Com.Googlecode.Mp4parser.Authoring.ITrackInvoker, Yasea")]
			get;
		}

		/// <summary>
		/// JNI result [J gives the sync sample numbers as a long array.
		/// </summary>
		[Register("getSyncSamples", "()[J", "GetGetSyncSamplesHandler:Com.Googlecode.Mp4parser.Authoring.ITrackInvoker, Yasea")]
		long[] GetSyncSamples();
	}
}
