/*
 * Binds a Java manifest writer that works on a movie and its tracks. For a track in a movie it
 * returns an array of fragment durations. It gives a track's bitrate as a long and builds the
 * manifest for a whole movie as a string.
 */
using Android.Runtime;

using System;
using Com.Googlecode.Mp4parser.Authoring;
using Com.Googlecode.Mp4parser.Authoring.Adaptivestreaming;

namespace Com.Googlecode.Mp4parser.Authoring.Adaptivestreaming
{
	[Register("com/googlecode/mp4parser/authoring/adaptivestreaming/ManifestWriter", "", "Com.Googlecode.Mp4parser.Authoring.Adaptivestreaming.IManifestWriterInvoker")]
	public interface IManifestWriter : IJavaObject, IDisposable
	{
		/// <summary>
		/// The JNI result [J is a Java long array, surfaced as long[].
		/// </summary>
		[Register("calculateFragmentDurations", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)[J", "GetCalculateFragmentDurations_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Handler:Com.Googlecode.Mp4parser.Authoring.Adaptivestreaming.IManifestWriterInvoker, Yasea")]
		long[] CalculateFragmentDurations(ITrack p0, Movie p1);

		/// <summary>
		/// The result is a Java long (J), so a value beyond int range is preserved.
		/// </summary>
		[Register("getBitrate", "(Lcom/googlecode/mp4parser/authoring/Track;)J", "GetGetBitrate_Lcom_googlecode_mp4parser_authoring_Track_Handler:Com.Googlecode.Mp4parser.Authoring.Adaptivestreaming.IManifestWriterInvoker, Yasea")]
		long GetBitrate(ITrack p0);

		/// <summary>
		/// The result is a java.lang.String, returned as a C# string.
		/// </summary>
		[Register("getManifest", "(Lcom/googlecode/mp4parser/authoring/Movie;)Ljava/lang/String;", "GetGetManifest_Lcom_googlecode_mp4parser_authoring_Movie_Handler:Com.Googlecode.Mp4parser.Authoring.Adaptivestreaming.IManifestWriterInvoker, Yasea")]
		string GetManifest(Movie p0);
	}
}
