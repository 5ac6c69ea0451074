// Plain stand-in of the Android runtime (Mono.Android's java.io, java.nio and java.util peers).
using System;
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/Closeable", "", "")]
	public interface ICloseable : IJavaObject
	{
		void Close ();
	}

	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public class File : Java.Lang.Object
	{
		public File (string pathname) { Path = pathname; }
		public string Path { get; }
	}

	[Register ("java/io/ByteArrayInputStream", DoNotGenerateAcw = true)]
	public class ByteArrayInputStream : Java.Lang.Object
	{
		public ByteArrayInputStream (byte[] buf) { Buffer = buf; }
		protected ByteArrayInputStream (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public byte[] Buffer { get; }
	}

	[Register ("java/io/IOException", DoNotGenerateAcw = true)]
	public class IOException : Java.Lang.Exception
	{
		public IOException () { }
		public IOException (string message) : base (message) { }
	}
}

namespace Java.Nio
{
	[Register ("java/nio/ByteBuffer", DoNotGenerateAcw = true)]
	public abstract class ByteBuffer : Java.Lang.Object
	{
		protected ByteBuffer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/nio/ShortBuffer", DoNotGenerateAcw = true)]
	public abstract class ShortBuffer : Java.Lang.Object
	{
		protected ShortBuffer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Java.Nio.Channels
{
	[Register ("java/nio/channels/ReadableByteChannel", "", "")]
	public interface IReadableByteChannel : IJavaObject { }

	[Register ("java/nio/channels/WritableByteChannel", "", "")]
	public interface IWritableByteChannel : IJavaObject { }
}

namespace Java.Util
{
	[Register ("java/util/Date", DoNotGenerateAcw = true)]
	public class Date : Java.Lang.Object
	{
		public Date () { Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds (); }
		public Date (long date) { Time = date; }
		public long Time { get; }
	}
}

namespace Java.Net
{
	public class SocketException : Java.IO.IOException
	{
		public SocketException () { }
		public SocketException (string message) : base (message) { }
	}
}
