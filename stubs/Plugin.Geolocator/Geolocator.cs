// Stand-in for the Xam.Plugin.Geolocator package (not served here): the phone's location service. The
// position is the "position" entry of the phone data (see stubs/PhoneData.cs), as
// { "latitude": 47.6, "longitude": -122.3 }; without one location services are off. The phone stand-in
// does not move, so listening reports no changes.
using System;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator
{
	public static class CrossGeolocator
	{
		public static IGeolocator Current { get; } = new GeolocatorImplementation ();
	}

	class GeolocatorImplementation : IGeolocator
	{
		public event EventHandler<PositionEventArgs> PositionChanged;
		public double DesiredAccuracy { get; set; } = 100;
		public bool IsListening { get; private set; }
		public bool IsGeolocationAvailable => true;
		public bool IsGeolocationEnabled => Stubs.PhoneData.Read () ["position"] != null;

		public Task<Position> GetPositionAsync (TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false) =>
			Task.FromResult (Stubs.PhoneData.Read () ["position"]?.ToObject<Position> ());

		public Task<bool> StartListeningAsync (TimeSpan minimumTime, double minimumDistance, bool includeHeading = false, ListenerSettings listenerSettings = null)
		{
			IsListening = true;
			return Task.FromResult (true);
		}
	}
}

namespace Plugin.Geolocator.Abstractions
{
	public interface IGeolocator
	{
		event EventHandler<PositionEventArgs> PositionChanged;
		double DesiredAccuracy { get; set; }
		bool IsListening { get; }
		bool IsGeolocationAvailable { get; }
		bool IsGeolocationEnabled { get; }
		Task<Position> GetPositionAsync (TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false);
		Task<bool> StartListeningAsync (TimeSpan minimumTime, double minimumDistance, bool includeHeading = false, ListenerSettings listenerSettings = null);
	}

	public class Position
	{
		public double Latitude { get; set; }
		public double Longitude { get; set; }
	}

	public class PositionEventArgs : EventArgs
	{
		public PositionEventArgs (Position position) { Position = position; }
		public Position Position { get; }
	}

	public enum ActivityType { Other, AutomotiveNavigation, Fitness, OtherNavigation }

	public class ListenerSettings
	{
	}
}
