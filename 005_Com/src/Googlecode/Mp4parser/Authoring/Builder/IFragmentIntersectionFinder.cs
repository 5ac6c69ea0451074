/*
 * Binds a Java finder that returns an array of sample numbers for one track within a movie.
 */
using Android.Runtime;

using System;
using Com.Googlecode.Mp4parser.Authoring;
using Com.Googlecode.Mp4parser.Authoring.Builder;

namespace Com.Googlecode.Mp4parser.Authoring.Builder
{
	[Register("com/googlecode/mp4parser/authoring/builder/FragmentIntersectionFinder", "", "Com.Googlecode.Mp4parser.Authoring.Builder.IFragmentIntersectionFinderInvoker")]
	public interface IFragmentIntersectionFinder : IJavaObject, IDisposable
	{
		/// <summary>
		/// The track comes first and the movie second. The result is a Java long array ([J).
		/// </summary>
		[Register("sampleNumbers", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)[J", "GetSampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Handler:Com.Googlecode.Mp4parser.Authoring.Builder.IFragmentIntersectionFinderInvoker, Yasea")]
		long[] SampleNumbers(ITrack p0, Movie p1);
	}
}
