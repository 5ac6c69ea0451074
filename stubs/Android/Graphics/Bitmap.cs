// Plain stand-in of android.graphics bitmaps: a bitmap is the encoded image bytes it was made from
// and its size, read from their PNG or JPEG header; no pixels are decoded, scaled, drawn or
// re-encoded (a scaled bitmap records its new size; Compress writes the bytes as they are). Also
// Android's Uri, the phone's two cameras and playback speed.
namespace Android.Graphics
{
	public sealed class Bitmap : Java.Lang.Object
	{
		internal Bitmap (byte[] data) : this (data, Size (data)) { }
		Bitmap (byte[] data, (int Width, int Height) size) { Data = data; (Width, Height) = size; }
		public byte[] Data { get; }
		public int Width { get; }
		public int Height { get; }
		public static Bitmap CreateBitmap (Bitmap src) => new Bitmap (src.Data, (src.Width, src.Height));
		public static Bitmap CreateScaledBitmap (Bitmap src, int dstWidth, int dstHeight, bool filter) => new Bitmap (src.Data, (dstWidth, dstHeight));

		// The size in a PNG's IHDR chunk or a JPEG's start-of-frame segment; 0 x 0 for other bytes.
		internal static (int, int) Size (byte[] d)
		{
			if (d.Length >= 24 && d [0] == 0x89 && d [1] == 'P' && d [2] == 'N' && d [3] == 'G')
				return (d [16] << 24 | d [17] << 16 | d [18] << 8 | d [19], d [20] << 24 | d [21] << 16 | d [22] << 8 | d [23]);
			for (int i = 2; d.Length > 2 && d [0] == 0xFF && d [1] == 0xD8 && i + 8 < d.Length && d [i] == 0xFF; i += 2 + (d [i + 2] << 8 | d [i + 3]))
				if (d [i + 1] >= 0xC0 && d [i + 1] <= 0xCF && d [i + 1] != 0xC4 && d [i + 1] != 0xC8 && d [i + 1] != 0xCC)
					return (d [i + 7] << 8 | d [i + 8], d [i + 5] << 8 | d [i + 6]);
			return (0, 0);
		}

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
		// null, as on Android, for bytes that are not a picture (here: neither PNG nor JPEG).
		public static Bitmap DecodeByteArray (byte[] data, int offset, int length)
		{
			var bitmap = new Bitmap (System.Linq.Enumerable.ToArray (System.Linq.Enumerable.Take (System.Linq.Enumerable.Skip (data, offset), length)));
			return bitmap.Width > 0 ? bitmap : null;
		}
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
