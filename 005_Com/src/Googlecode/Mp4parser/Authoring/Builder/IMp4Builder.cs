/*
 * Binds a Java builder whose single method turns a Movie into an IsoFile.
 */
using Android.Runtime;

using System;
using Com.Coremedia.Iso;
using Com.Googlecode.Mp4parser.Authoring;
using Com.Googlecode.Mp4parser.Authoring.Builder;

namespace Com.Googlecode.Mp4parser.Authoring.Builder
{
	[Register("com/googlecode/mp4parser/authoring/builder/Mp4Builder", "", "Com.Googlecode.Mp4parser.Authoring.Builder.IMp4BuilderInvoker")]
	public interface IMp4Builder : IJavaObject, IDisposable {
		/// <summary>
		/// Returns the IsoFile wrapper class rather than a box interface.
		/// </summary>
		[Register("build", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/IsoFile;", "GetBuild_Lcom_googlecode_mp4parser_authoring_Movie_Handler:Com.Googlecode.Mp4parser.Authoring.Builder.IMp4BuilderInvoker, Yasea")]

		IsoFile Build(Movie p0);
	}
}
