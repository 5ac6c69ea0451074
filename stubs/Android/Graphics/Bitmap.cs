// Plain stand-in of android.graphics bitmaps: a bitmap is the encoded image bytes it was made from;
// nothing is decoded or drawn.
namespace Android.Graphics
{
	public sealed class Bitmap : Java.Lang.Object
	{
		internal Bitmap (byte[] data) { Data = data; }
		public byte[] Data { get; }
	}

	public static class BitmapFactory
	{
		public static Bitmap DecodeByteArray (byte[] data, int offset, int length) => new Bitmap (System.Linq.Enumerable.ToArray (System.Linq.Enumerable.Take (System.Linq.Enumerable.Skip (data, offset), length)));
	}
}

namespace Android.Net
{
	public abstract class Uri : Java.Lang.Object
	{
		public static Uri Parse (string uriString) => new StringUri (uriString);

		sealed class StringUri : Uri
		{
			readonly string value;
			public StringUri (string value) { this.value = value; }
			public override string ToString () => value;
		}
	}
}

namespace Android.Hardware
{
	public class Camera : Java.Lang.Object
	{
		// The phone has a back and a front camera.
		public static int NumberOfCameras => 2;
	}
}
