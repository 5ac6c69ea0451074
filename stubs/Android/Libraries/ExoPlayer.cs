// Plain stand-in of ExoPlayer 2 (the 2.8 API the heads bind): a player keeps its source, state,
// play/pause and position, and tells its listeners on the UI loop as ExoPlayer does: Prepare goes
// to buffering and then ready. Nothing is fetched or decoded: nothing is buffered ahead, a source
// is as long as it has played (its live edge is the position) and never ends.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Com.Google.Android.Exoplayer2.Source;
using Com.Google.Android.Exoplayer2.Trackselection;
using Com.Google.Android.Exoplayer2.Upstream;

namespace Com.Google.Android.Exoplayer2
{
	public static class C
	{
		public const int LengthUnset = -1;
	}

	public static class Player
	{
		public const int StateIdle = 1;
		public const int StateBuffering = 2;
		public const int StateReady = 3;
		public const int StateEnded = 4;
	}

	public interface ILoadControl { }

	public class DefaultLoadControl : Java.Lang.Object, ILoadControl
	{
		public DefaultLoadControl (DefaultAllocator allocator, int minBufferMs, int maxBufferMs, int bufferForPlaybackMs, int bufferForPlaybackAfterRebufferMs, int targetBufferBytes, bool prioritizeTimeOverSizeThresholds) { }
	}

	public class PlaybackParameters : Java.Lang.Object { }

	public abstract class Timeline : Java.Lang.Object { }

	public sealed class ExoPlaybackException : Java.Lang.Exception
	{
		public const int TypeSource = 0;
		public const int TypeRenderer = 1;
		public const int TypeUnexpected = 2;
		public int Type { get; }
	}

	public interface IExoPlayerEventListener
	{
		void OnTimelineChanged (Timeline p0, Java.Lang.Object p1, int p2);
		void OnTracksChanged (TrackGroupArray p0, TrackSelectionArray p1);
		void OnLoadingChanged (bool p0);
		void OnPlayerStateChanged (bool p0, int p1);
		void OnRepeatModeChanged (int p0);
		void OnShuffleModeEnabledChanged (bool p0);
		void OnPlayerError (ExoPlaybackException p0);
		void OnPositionDiscontinuity (int p0);
		void OnPlaybackParametersChanged (PlaybackParameters p0);
		void OnSeekProcessed ();
	}

	public static class ExoPlayerFactory
	{
		public static SimpleExoPlayer NewSimpleInstance (Context context, TrackSelector trackSelector, ILoadControl loadControl) => new SimpleExoPlayer ();
	}

	public class SimpleExoPlayer : Java.Lang.Object
	{
		readonly List<IExoPlayerEventListener> listeners = new List<IExoPlayerEventListener> ();
		readonly Handler handler = new Handler ();
		bool playWhenReady;
		long position;
		DateTime? playingSince;

		internal SimpleExoPlayer () { }

		public IMediaSource MediaSource { get; private set; }
		public int PlaybackState { get; private set; } = Player.StateIdle;
		public Java.Lang.Object VideoView { get; private set; }
		public float Speed { get; private set; } = 1;
		public long CurrentPosition => position + (playingSince is DateTime since ? (long) ((DateTime.UtcNow - since).TotalMilliseconds * Speed) : 0);
		public long BufferedPosition => CurrentPosition;
		public long Duration => CurrentPosition;

		public bool PlayWhenReady {
			get => playWhenReady;
			set {
				if (value == playWhenReady)
					return;
				SetState (PlaybackState, value);
			}
		}

		public void AddListener (IExoPlayerEventListener listener) => listeners.Add (listener);

		public void Prepare (IMediaSource mediaSource)
		{
			MediaSource = mediaSource;
			position = 0;
			SetState (Player.StateBuffering, playWhenReady);
			handler.Post (() => { if (MediaSource == mediaSource && PlaybackState == Player.StateBuffering) SetState (Player.StateReady, playWhenReady); });
		}

		public void SeekTo (long positionMs)
		{
			position = Math.Max (0, positionMs);
			playingSince = playingSince == null ? (DateTime?) null : DateTime.UtcNow;
			Tell (l => l.OnSeekProcessed ());
		}

		public void Stop () => SetState (Player.StateIdle, playWhenReady);

		public void Release ()
		{
			Stop ();
			listeners.Clear ();
		}

		public void SetPlaybackParams (global::Android.Media.PlaybackParams @params) { position = CurrentPosition; Speed = @params.Speed; playingSince = playingSince == null ? (DateTime?) null : DateTime.UtcNow; }
		public void SetVideoSurfaceView (global::Android.Views.SurfaceView surfaceView) => Show (surfaceView);
		public void ClearVideoSurfaceView (global::Android.Views.SurfaceView surfaceView) => Show (VideoView == surfaceView ? null : VideoView);
		public void SetVideoTextureView (global::Android.Views.TextureView textureView) => Show (textureView);
		public void ClearVideoTextureView (global::Android.Views.TextureView textureView) => Show (VideoView == textureView ? null : VideoView);

		// The video goes to one view at a time; the view knows the player that draws on it.
		void Show (Java.Lang.Object view)
		{
			if (VideoView is global::Android.Views.SurfaceView { Player: var s } oldSurface && s == this) oldSurface.Player = null;
			if (VideoView is global::Android.Views.TextureView { Player: var t } oldTexture && t == this) oldTexture.Player = null;
			VideoView = view;
			if (view is global::Android.Views.SurfaceView surface) surface.Player = this;
			if (view is global::Android.Views.TextureView texture) texture.Player = this;
		}

		// The position runs while the player is ready and meant to play.
		void SetState (int state, bool play)
		{
			position = CurrentPosition;
			PlaybackState = state;
			playWhenReady = play;
			playingSince = state == Player.StateReady && play ? DateTime.UtcNow : (DateTime?) null;
			Tell (l => l.OnPlayerStateChanged (play, state));
		}

		void Tell (Action<IExoPlayerEventListener> call)
		{
			foreach (var listener in listeners.ToArray ())
				handler.Post (() => call (listener));
		}
	}
}

namespace Com.Google.Android.Exoplayer2.Extractor
{
	public interface IExtractorsFactory { }
	public class DefaultExtractorsFactory : Java.Lang.Object, IExtractorsFactory { }
}

namespace Com.Google.Android.Exoplayer2.Source
{
	public interface IMediaSource { }
	public interface IMediaSourceEventListener { }
	public class TrackGroupArray : Java.Lang.Object { }

	// A progressive (MP4) source at a URI.
	public class ExtractorMediaSource : Java.Lang.Object, IMediaSource
	{
		public ExtractorMediaSource (global::Android.Net.Uri uri, IDataSourceFactory dataSourceFactory, Extractor.IExtractorsFactory extractorsFactory, Handler eventHandler, IEventListener eventListener) { Uri = uri; }
		public global::Android.Net.Uri Uri { get; }
		public interface IEventListener { }
	}
}

namespace Com.Google.Android.Exoplayer2.Source.Hls
{
	// An HLS (.m3u8) source at a URI.
	public class HlsMediaSource : Java.Lang.Object, IMediaSource
	{
		public HlsMediaSource (global::Android.Net.Uri manifestUri, IDataSourceFactory dataSourceFactory, Handler eventHandler, IMediaSourceEventListener eventListener) { Uri = manifestUri; }
		public global::Android.Net.Uri Uri { get; }
	}
}

namespace Com.Google.Android.Exoplayer2.Trackselection
{
	public interface ITrackSelectionFactory { }
	public abstract class TrackSelector : Java.Lang.Object { }
	public class TrackSelectionArray : Java.Lang.Object { }

	public class AdaptiveTrackSelection : Java.Lang.Object
	{
		public class Factory : Java.Lang.Object, ITrackSelectionFactory
		{
			public Factory (IBandwidthMeter bandwidthMeter) { }
		}
	}

	public class DefaultTrackSelector : TrackSelector
	{
		public DefaultTrackSelector (ITrackSelectionFactory adaptiveTrackSelectionFactory) { }
	}
}

namespace Com.Google.Android.Exoplayer2.Upstream
{
	public interface IBandwidthMeter { }
	public interface IDataSourceFactory { }
	public class DefaultBandwidthMeter : Java.Lang.Object, IBandwidthMeter { }

	public class DefaultAllocator : Java.Lang.Object
	{
		public DefaultAllocator (bool trimOnReset, int individualAllocationSize) { }
	}

	public class DefaultHttpDataSourceFactory : Java.Lang.Object, IDataSourceFactory
	{
		public DefaultHttpDataSourceFactory (string userAgent) { UserAgent = userAgent; }
		public string UserAgent { get; }
	}
}

namespace Com.Google.Android.Exoplayer2.Util
{
	public static class Util
	{
		public static string GetUserAgent (Context context, string applicationName) => $"{applicationName}/1.0 (Linux;Android 13) ExoPlayerLib/2.8.0";
	}
}
