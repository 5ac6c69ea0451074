// Plain stand-in of the Yasea RTMP publisher library (bound for Android; no camera and no media
// here). The publisher keeps its settings and state and reports to the app's listeners on the UI
// loop as Yasea's handlers do: StartPublish reports connecting then connected, StopPublish stopped.
// It stands for the phone's RTMP connection too: a stream server on this machine at the publish
// address hears that publishing started or stopped (an HTTP POST of "publish" or "unpublish" to
// that host, port and path); no media is sent, and nothing is called on another host.
using System;
using Android.Content;
using Android.OS;
using Android.Util;
using Com.Github.Alnerex.Simplertmp;
using Java.IO;
using Java.Lang;

namespace Com.Github.Alnerex.Simplertmp
{
	public class RtmpHandler : Handler
	{
		readonly IRtmpListener listener;
		public RtmpHandler (IRtmpListener listener) { this.listener = listener; }

		internal void NotifyRtmpConnecting (string msg) => Post (() => listener.OnRtmpConnecting (msg));
		internal void NotifyRtmpConnected (string msg) => Post (() => listener.OnRtmpConnected (msg));
		internal void NotifyRtmpStopped () => Post (listener.OnRtmpStopped);

		public interface IRtmpListener
		{
			void OnRtmpConnecting (string p0);
			void OnRtmpConnected (string p0);
			void OnRtmpVideoStreaming ();
			void OnRtmpAudioStreaming ();
			void OnRtmpStopped ();
			void OnRtmpDisconnected ();
			void OnRtmpVideoFpsChanged (double p0);
			void OnRtmpVideoBitrateChanged (double p0);
			void OnRtmpAudioBitrateChanged (double p0);
			void OnRtmpSocketException (Java.Net.SocketException p0);
			void OnRtmpIOException (IOException p0);
			void OnRtmpIllegalArgumentException (IllegalArgumentException p0);
			void OnRtmpIllegalStateException (IllegalStateException p0);
		}
	}
}

namespace Net.Ossrs.Yasea
{
	public class SrsCameraView : Android.Views.View
	{
		public SrsCameraView (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public class SrsEncodeHandler : Handler
	{
		public SrsEncodeHandler (ISrsEncodeListener listener) { }

		public interface ISrsEncodeListener
		{
			void OnNetworkWeak ();
			void OnNetworkResume ();
			void OnEncodeIllegalArgumentException (IllegalArgumentException p0);
		}
	}

	public class SrsRecordHandler : Handler
	{
		public SrsRecordHandler (ISrsRecordListener listener) { }

		public interface ISrsRecordListener
		{
			void OnRecordPause ();
			void OnRecordResume ();
			void OnRecordStarted (string p0);
			void OnRecordFinished (string p0);
			void OnRecordIllegalArgumentException (IllegalArgumentException p0);
			void OnRecordIOException (IOException p0);
		}
	}

	public class SrsPublisher : Java.Lang.Object
	{
		RtmpHandler rtmpHandler;

		public SrsPublisher (SrsCameraView view) { CameraView = view; }

		public SrsCameraView CameraView { get; }
		public int CameraId { get; private set; }
		public int CamraId => CameraId;
		public bool IsSoftEncoder { get; private set; }
		public bool IsCameraOn { get; private set; }
		public bool IsFlashOn { get; private set; }
		public string PublishUrl { get; private set; }
		public (int width, int height) PreviewResolution { get; private set; }
		public (int width, int height) OutputResolution { get; private set; }
		public string VideoMode { get; private set; }

		public void SetEncodeHandler (SrsEncodeHandler handler) { }
		public void SetRecordHandler (SrsRecordHandler handler) { }
		public void SetRtmpHandler (RtmpHandler handler) => rtmpHandler = handler;

		public bool SetPreviewResolution (int width, int height)
		{
			PreviewResolution = (width, height);
			return true;
		}

		public void SetOutputResolution (int width, int height) => OutputResolution = (width, height);
		public void SetVideoHDMode () => VideoMode = "HD";
		public void SetVideoSmoothMode () => VideoMode = "smooth";
		public void SwitchToSoftEncoder () => IsSoftEncoder = true;
		public void SwitchCameraFace (int id) => CameraId = id;
		public void SwitchFlash (bool on) => IsFlashOn = on;
		public void StartCamera () => IsCameraOn = true;
		public void StopCamera () => IsCameraOn = false;

		public void StartPublish (string rtmpUrl)
		{
			PublishUrl = rtmpUrl;
			Tell (rtmpUrl, "publish");
			rtmpHandler?.NotifyRtmpConnecting ("Connecting to " + rtmpUrl);
			rtmpHandler?.NotifyRtmpConnected ("Connected to " + rtmpUrl);
		}

		public void StopPublish ()
		{
			if (PublishUrl == null)
				return;
			Tell (PublishUrl, "unpublish");
			PublishUrl = null;
			rtmpHandler?.NotifyRtmpStopped ();
		}

		static void Tell (string rtmpUrl, string what)
		{
			if (System.Uri.TryCreate (rtmpUrl, System.UriKind.Absolute, out var uri) && uri.Scheme == "rtmp" && uri.IsLoopback)
				new System.Net.Http.HttpClient ().PostAsync (new System.UriBuilder (uri) { Scheme = "http" }.Uri, new System.Net.Http.StringContent (what)).ContinueWith (t => t.Exception);
		}
	}
}
