/*
 * Binds a Java package writer with one void method that takes a Movie.
 */
using Android.Runtime;

using System;
using Com.Googlecode.Mp4parser.Authoring;
using Com.Googlecode.Mp4parser.Authoring.Adaptivestreaming;

namespace Com.Googlecode.Mp4parser.Authoring.Adaptivestreaming
{
	[Register("com/googlecode/mp4parser/authoring/adaptivestreaming/PackageWriter", "", "Com.Googlecode.Mp4parser.Authoring.Adaptivestreaming.IPackageWriterInvoker")]
	public interface IPackageWriter : IJavaObject, IDisposable
	{
		/// <summary>
		/// JNI signature takes a Movie and returns void, so results appear only as side effects.
		/// </summary>
		[Register("write", "(Lcom/googlecode/mp4parser/authoring/Movie;)V", "GetWrite_Lcom_googlecode_mp4parser_authoring_Movie_Handler:Com.Googlecode.Mp4parser.Authoring.Adaptivestreaming.IPackageWriterInvoker, Yasea")]
		void Write(Movie p0);
	}
}
