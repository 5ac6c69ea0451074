// Plain stand-in of android.graphics bitmaps: a bitmap is the encoded image bytes it was made from;
// nothing is decoded or drawn. Also Android's Uri, the phone's two cameras and playback speed.
namespace Android.Graphics
{
	public sealed class Bitmap : Java.Lang.Object
	{
		internal Bitmap (byte[] data) { Data = data; }
		public byte[] Data { get; }
		public static Bitmap CreateBitmap (Bitmap src) => new Bitmap (src.Data);

		// Writes the picture's bytes as they are (nothing is re-encoded here).
		public bool Compress (CompressFormat format, int quality, System.IO.Stream stream)
		{
			stream.Write (Data, 0, Data.Length);
			return true;
		}

		public sealed class CompressFormat : Java.Lang.Object
		{
			public static CompressFormat Jpeg { get; } = new CompressFormat ();
		}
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

namespace Android.Hardware.Camera2
{
	public class CameraManager : Java.Lang.Object
	{
		public string[] GetCameraIdList () => new [] { "0", "1" };
	}
}

namespace Android.Media
{
	public class PlaybackParams : Java.Lang.Object
	{
		public float Speed { get; private set; } = 1;

		public PlaybackParams SetSpeed (float speed)
		{
			Speed = speed;
			return this;
		}
	}
}
