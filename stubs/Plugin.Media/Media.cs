// Stand-in for the Xam.Plugin.Media package (not served here): the phone's camera and gallery. The
// photo or video they hand over is the file that the phone data names ("photo", "video"; see
// stubs/PhoneData.cs); without one the user cancelled, and the call returns null as on a phone.
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
	public static class CrossMedia
	{
		public static IMedia Current { get; } = new MediaImplementation ();
	}

	class MediaImplementation : IMedia
	{
		public Task<bool> Initialize () => Task.FromResult (true);
		public bool IsCameraAvailable => true;
		public bool IsTakePhotoSupported => true;
		public bool IsPickPhotoSupported => true;
		public bool IsTakeVideoSupported => true;

		public Task<MediaFile> PickPhotoAsync (PickMediaOptions options = null, CancellationToken token = default) => Hand ("photo");
		public Task<MediaFile> TakePhotoAsync (StoreCameraMediaOptions options, CancellationToken token = default) => Hand ("photo");
		public Task<MediaFile> TakeVideoAsync (StoreVideoOptions options, CancellationToken token = default) => Hand ("video");

		static Task<MediaFile> Hand (string kind)
		{
			var path = (string) Stubs.PhoneData.Read () [kind];
			return Task.FromResult (path != null && File.Exists (path) ? new MediaFile (path) : null);
		}
	}
}

namespace Plugin.Media.Abstractions
{
	public interface IMedia
	{
		Task<bool> Initialize ();
		bool IsCameraAvailable { get; }
		bool IsTakePhotoSupported { get; }
		bool IsPickPhotoSupported { get; }
		bool IsTakeVideoSupported { get; }
		Task<MediaFile> PickPhotoAsync (PickMediaOptions options = null, CancellationToken token = default);
		Task<MediaFile> TakePhotoAsync (StoreCameraMediaOptions options, CancellationToken token = default);
		Task<MediaFile> TakeVideoAsync (StoreVideoOptions options, CancellationToken token = default);
	}

	public enum PhotoSize { Small, Medium, Large, Full, Custom, MaxWidthHeight }

	public class PickMediaOptions
	{
		public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
		public int CompressionQuality { get; set; } = 100;
		public bool RotateImage { get; set; } = true;
	}

	public class StoreCameraMediaOptions
	{
		public string Directory { get; set; }
		public string Name { get; set; }
		public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
		public int CompressionQuality { get; set; } = 100;
		public bool SaveToAlbum { get; set; }
		public bool RotateImage { get; set; } = true;
	}

	public class StoreVideoOptions : StoreCameraMediaOptions { }

	public sealed class MediaFile : IDisposable
	{
		public MediaFile (string path) { Path = path; }
		public string Path { get; }
		public Stream GetStream () => File.OpenRead (Path);
		// The phone stand-in's pictures are stored upright, so there is nothing to rotate.
		public Stream GetStreamWithImageRotatedForExternalStorage () => GetStream ();
		public void Dispose () { }
	}
}
