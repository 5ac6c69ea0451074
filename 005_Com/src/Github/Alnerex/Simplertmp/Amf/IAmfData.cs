/*
 * Binds a Java AMF data value that reports its size as a Java int and can be read from or written
 * to a stream.
 */
using Android.Runtime;

using System;

namespace Com.Github.Alnerex.Simplertmp.Amf
{
	[Register("com/github/alnerex/simplertmp/amf/AmfData", "", "Com.Github.Alnerex.Simplertmp.Amf.IAmfDataInvoker")]
	public interface IAmfData : IJavaObject, IDisposable
	{
		int Size {
			[Register("getSize", "()I", "GetGetSizeHandler:Com.Github.Alnerex.Simplertmp.Amf.IAmfDataInvoker, Yasea")]
			get;
		}

		/// <summary>
		/// The Java signature takes java.io.InputStream, which appears here as System.IO.Stream.
		/// </summary>
		[Register("readFrom", "(Ljava/io/InputStream;)V", "GetReadFrom_Ljava_io_InputStream_Handler:Com.Github.Alnerex.Simplertmp.Amf.IAmfDataInvoker, Yasea")]
		void ReadFrom(System.IO.Stream p0);

		/// <summary>
		/// Java's OutputStream likewise appears as System.IO.Stream, and the method returns void.
		/// </summary>
		[Register("writeTo", "(Ljava/io/OutputStream;)V", "GetWriteTo_Ljava_io_OutputStream_Handler:Com.Github.Alnerex.Simplertmp.Amf.IAmfDataInvoker, Yasea")]
		void WriteTo(System.IO.Stream p0);
	}
}
