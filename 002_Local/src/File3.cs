/*
 * Holds plain data records for chats, chat users, messages, tips, servers and hashes, plus a
 * Location class that reads the device position through the geolocator plugin and reports it to
 * the REST call "AppServiceLocalLocationSet" along with the Firebase push token. Beg asks for
 * permission once and starts a background listener. Each position event calls PositionSet("l"),
 * which reuses the cached fix for IntervalMin seconds, otherwise fetches a new one through
 * PositionGet and sends it when the device has moved far enough or the event forces it. Static
 * helpers compute great-circle distances in feet, format them as text, and turn search ranges into
 * latitude and longitude spans.
 */
using System;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;

using Plugin.FirebasePushNotification;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;

namespace Local
{
	// -------------------------------------------------------------------------------------------

	public class Chat
	{
		public int FlowerCount;
		public int HeartCount;
		public int Index;
		public int JoinCount;
		public int MessageCount;
		public int ServerId;
		public int UserLevel;
		public int UserLevel1;
		public int ViewCount;
		public string ChatId;
		public string Company;
		public string DateTime;
		public string HotF;
		public string JoinLockF;
		public string MessageLockF;
		public string Note0;
		public string StatusF;
		public string Text;
		public string UserId;

		public bool FavoriteF { get; set; }
		
		public string[] HashId;
		public string[] HashName;
		
		public Chat()
		{

		}
	}

	// -------------------------------------------------------------------------------------------

	public class ChatUser
	{
		public int FlowerCount;
		public int HeartCount;
		public string UserId;
		public string UserName;

		public ChatUser()
		{

		}
	}
	
	// -------------------------------------------------------------------------------------------
	
	public class ChatMessage
	{
		public int MessageIndex;
		public string Comment;
		public string MessageInfoF;
		public string UserId;
		public string UserName;
		public string UserPhoto;

		public ChatMessage()
		{

		}
	}

	// -------------------------------------------------------------------------------------------
	
	public class Tip
	{
		public string Link;
		public string LinkText;
		public string MenuId;
		public string Text;
		public string Title;
		public string TypeF;

		public Tip()
		{

		}
	}
	
	// -------------------------------------------------------------------------------------------

	public class Server
	{
		public int ServerId;
		public string Type;
		public string Url;
		
		public Server()
		{
		
		}
	}
	
	// -------------------------------------------------------------------------------------------

	public class Hash1
	{
		public int Count;
		public string Comment;
		public string HashId;
		public string Name;
		public string ImageFile;
		public DateTime UpdateDate;
		
		public Hash1()
		{
		
		}
	}

	// -------------------------------------------------------------------------------------------
	
    public class Location
    {
		/// <summary>
		/// AccuracyMeters serves as both the desired accuracy and the listener's minimum distance.
		/// The intervals are in seconds: IntervalMin throttles fetches and token posts, and
		/// IntervalMax is the listener period.
		/// </summary>
		const int AccuracyMeters = 7;
		const int ChangeFeet = 20;
		const int IntervalMax = 60;
		const int IntervalMin = 30;
		public bool Enabled;
		/// <summary>
		/// Counts every PositionChanged event, including those with null arguments.
		/// </summary>
		int Count;
		public string Status;
		DateTime PositionDate;
		/// <summary>
		/// PositionSave is the most recent fetched fix and PositionSave1 is the last fix that was
		/// sent to the server. Movement is measured between these two.
		/// </summary>
		Position PositionSave;
		Position PositionSave1;
		/// <summary>
		/// Static, so the token-post throttle is shared by every Location instance.
		/// </summary>
		public static DateTime FcmTokenSetDate;
		
        /// <summary>
        /// Returns true while location is usable. Once Enabled is set, it only asks for permission
        /// again when Status is "w", and it returns true whatever that call gives back. Otherwise
        /// it asks for permission, checks that geolocation is available, and starts the listener. A
        /// permission result of "x", unavailable geolocation, or any exception leaves Enabled false
        /// and returns false.
        /// </summary>
        public bool Beg()
		{
			//  Enabled
			
			if (Enabled)
			{
				if (Status == "w")
				{
					Status = DependencyService.Get<Interface0>().PermissionLocation();
				}
				return true;
			}
			
			//  Enable
			
			try
			{
				Status = DependencyService.Get<Interface0>().PermissionLocation();
				if (Status == "x")
				{
					return false;
				}
				
				var Locator0 = CrossGeolocator.Current;
				if (!Locator0.IsGeolocationAvailable || !Locator0.IsGeolocationEnabled)
				{
					Status = "x";
					return false;
				}
	
				CrossGeolocator.Current.DesiredAccuracy = AccuracyMeters;
				Enabled = true;
				// Start is not awaited, so Beg returns true before listening has begun. Listener
				// failures are reported later through Enabled and Status.
				Start ();
				
				return true;
			}
			catch
			{
				Enabled = false;
				Status = "x";
				return false;
			}
		}
		
        /// <summary>
        /// async void: exceptions from StartListening are not seen by Beg's try/catch, so they are handled here.
        /// </summary>
        public async void Start()
		{
			try
			{
				await StartListening ();
			}
			catch
			{
				Enabled = false;
				Status = "x";
			}
		}

		private async Task StartListening()
		{
			// Guards against a second subscription when Beg runs again after a failure has cleared
			// Enabled.
			if (CrossGeolocator.Current.IsListening)
			{
				return;
			}

			// Arguments are a 60-second minimum interval, a 7-metre minimum distance and
			// includeHeading. The fully qualified name selects the plugin's ListenerSettings, not
			// the class of the same name at the end of this file.
			await CrossGeolocator.Current.StartListeningAsync(TimeSpan.FromSeconds (IntervalMax), AccuracyMeters, true, new Plugin.Geolocator.Abstractions.ListenerSettings());
			
			CrossGeolocator.Current.PositionChanged += PositionChanged;
		}

		/// <summary>
		/// The event's own position is not used. PositionSet fetches its own fix and applies its
		/// own throttle.
		/// </summary>
		private void PositionChanged(object sender, PositionEventArgs e)
		{
			Count++;
			if (e == null)
			{
				return;
			}
			
            //  Position check
			
            PositionSet ("l");
		}
		
        /// <summary>
        /// Sends the cached PositionSave with Event=t. Network errors are swallowed.
        /// </summary>
        public async Task PositionTest()
		{
			//  Login
			
			bool LoginF = false;
			string UserId = "";
			// When App.LoginF is true, only App.UserId counts. The stored setting is not used as a
			// fallback even if App.UserId is empty.
			if (App.LoginF)
			{
				if (App.UserId != null && App.UserId != "")
				{
					LoginF = true;
					UserId = App.UserId;
				}
			}
			else
			{
				if (Helpers.Settings.UserId != null && Helpers.Settings.UserId != "")
				{
					LoginF = true;
					UserId = Helpers.Settings.UserId;
				}
			}
			if (LoginF)
			{
				try
				{
					var RestService = new RestService.RestService(Constants.UrlRest);
					await RestService.Get("AppServiceLocalLocationSet", "UserId=" + UserId + "&FcmToken=" + WebUtility.UrlEncode(CrossFirebasePushNotification.Current.Token) + "&Event=t&Latitude=" + PositionSave.Latitude.ToString(CultureInfo.InvariantCulture) + "&Longitude=" + PositionSave.Longitude.ToString(CultureInfo.InvariantCulture));
				}
				catch
				{}
			}
		}

        public async Task<Position> PositionSetRetry(string Event)
		{
			Position Position1 = await PositionSet(Event);
			if (Position1 == null)
			{
				await Task.Delay(5000);//5 secs in case of network error
				Position1 = await PositionSet(Event);
			}
			
			return Position1;
			
		}

        /// <summary>
        /// Returns the cached or freshly fetched fix, or null when permission fails or no non-zero
        /// fix is obtained. When recording conditions hold, it posts the fix as a side effect.
        /// </summary>
        public async Task<Position> PositionSet(string Event)
		{
			//  Permission
			
			string UserId0 = "";
			
			if (Beg () == false) {return null;}
			
			//  IntervalMin

			bool GetF;
			// Event "a" and an empty cache always force a fetch. Otherwise a fix younger than
			// IntervalMin seconds is returned as is.
			if (Event != "a" && PositionSave != null)
			{
				GetF = PositionDate < DateTime.Now - new TimeSpan (0, 0, 0, IntervalMin);
			}
			else
			{
				GetF = true;
			}
			if (!GetF)
			{
				return PositionSave;
			}

            // PositionSave is overwritten even when the fetch fails. A null cache then forces a
            // fetch on the next call rather than throttling it.
            PositionSave = await PositionGet();
	        PositionDate = DateTime.Now;

			if (PositionSave == null)
			{
				return null;
			}
			if (PositionSave.Latitude == 0 || PositionSave.Longitude == 0)
			{
				return null;
			}

			//  Change

			int Feet;
			// Having no usable previous record gives 9999 feet, which exceeds ChangeFeet, so the
			// first good fix is always recorded.
			if (PositionSave1 == null)
			{
				Feet = 9999;
			}
			else
			{
				if (PositionSave1.Latitude == 0 || PositionSave1.Longitude == 0)
				{
					Feet = 9999;
				}
				else
				{
					Feet = Location.DistanceGet(PositionSave.Latitude, PositionSave.Longitude, PositionSave1.Latitude, PositionSave1.Longitude);
				}
			}

			//  Login
			
			bool LoginF = false;
			
			if (App.LoginF)
			{
				if (App.UserId != null && App.UserId != "")
				{
					LoginF = true;
					UserId0 = App.UserId;
				}
			}
			else
			{
				if (Helpers.Settings.UserId != null && Helpers.Settings.UserId != "")
				{
					LoginF = true;
					UserId0 = Helpers.Settings.UserId;
				}
			}
			
			//  Record
			
			var SetDate = DateTime.Now - new TimeSpan (0, 0, IntervalMax, 0);
			
			bool RecordF;
			// Events "a" and "n" always record. Otherwise a move of at least 20 feet qualifies,
			// for example 0.005 miles = 26 feet.
			if (Event == "a" || Event == "n" || Feet >= ChangeFeet || PositionDate < SetDate)
			{
				RecordF = true;
			}
			else
			{
				RecordF = false;
			}
			
			//  Save
			
			if (LoginF && RecordF)
			{
				// The baseline moves before the request, so a failed post still resets the
				// movement measurement.
				PositionSave1 = PositionSave;
				
				try
				{
					var RestService = new RestService.RestService(Constants.UrlRest);
                
					// Coordinates use the invariant culture, so the decimal separator is always a
					// period.
					var Responses0 = await RestService.Get("AppServiceLocalLocationSet", "UserId=" + UserId0 + "&FcmToken=" + WebUtility.UrlEncode(CrossFirebasePushNotification.Current.Token) + "&Event=" + Event + "&Latitude=" + PositionSave.Latitude.ToString(CultureInfo.InvariantCulture) + "&Longitude=" + PositionSave.Longitude.ToString(CultureInfo.InvariantCulture));
					if (Responses0 != null && Responses0.Count > 0 && Responses0[0] == "True")
					{
					}
				}
				catch
				{}
			}

			return PositionSave;
		}
		
        /// <summary>
        /// Posts the push token with zero coordinates. Unless Event is "a", it runs at most once
        /// per IntervalMin seconds.
        /// </summary>
        public static async Task FcmTokenSet(string Event)
		{
			//  Date
			
			bool SetF;
			if (Event != "a")
			{
				if (FcmTokenSetDate < DateTime.Now - new TimeSpan (0, 0, 0, IntervalMin))
				{
					SetF = true;
				}
				else
				{
					SetF = false;
				}
			}
			else
			{
				SetF = true;
			}
			if (!SetF) {return;}
			// The date is stamped before login is checked or the request is made. A logged-out or
			// failed attempt still blocks retries for the interval.
			FcmTokenSetDate = DateTime.Now;
			
			//  Login
			
			bool LoginF = false;
			
			string UserId0 = "";
			
			if (App.LoginF)
			{
				if (App.UserId != null && App.UserId != "")
				{
					LoginF = true;
					UserId0 = App.UserId;
				}
			}
			else
			{
				if (Helpers.Settings.UserId != null && Helpers.Settings.UserId != "")
				{
					LoginF = true;
					UserId0 = Helpers.Settings.UserId;
				}
			}
			
			//  Post
			
			if (LoginF)
			{
				try
				{
					var RestService = new RestService.RestService(Constants.UrlRest);
                
					var Responses0 = await RestService.Get("AppServiceLocalLocationSet", "UserId=" + UserId0 + "&FcmToken=" + WebUtility.UrlEncode(CrossFirebasePushNotification.Current.Token) + "&Event=" + Event + "&Latitude=0&Longitude=0");
					if (Responses0 != null && Responses0.Count > 0 && Responses0[0] == "True")
					{
					}
				}
				catch
				{}
			}
		}
		
        /// <summary>
        /// Makes up to three attempts with a 20-second timeout each, which is about a minute in the
        /// worst case. It stops at the first fix with non-zero latitude and longitude. An exception
        /// ends the attempts, and anything other than a non-zero fix returns null.
        /// </summary>
        async Task<Position> PositionGet()
    	{
			//  Permission
			
			Position Position0 = null;
			
			if (Beg () == false) {return null;}
			
			//  Retries
            
			try
			{
				var Locator0 = CrossGeolocator.Current;
                Locator0.DesiredAccuracy = AccuracyMeters;

				if (!Locator0.IsGeolocationAvailable || !Locator0.IsGeolocationEnabled)
				{
					return null;
				}
				for (var i = 0; i < 3; i++)
				{
					Position0 = await Locator0.GetPositionAsync(TimeSpan.FromSeconds(20), null, true);
					if (Position0 != null && Position0.Latitude != 0 && Position0.Longitude != 0)
					{
						break;
					}
				}
			}
			catch (Exception)
			{
			}

			if (Position0 == null || Position0.Latitude == 0 || Position0.Longitude == 0)
			{
				return null;
			}
			return Position0;
		}

        /// <summary>
        /// Never fetches. It returns the cached PositionSave, or null when there is none or
        /// permission fails.
        /// </summary>
        Position PositionGetSave()
    	{
			//  Permission
			
			if (Beg () == false) {return null;}
			
			//  Last
			
			if (PositionSave != null)
			{
				return PositionSave;
			}
			return null;
        }

        public static int DistanceGet(double Latitude0, double Longitude0, double Latitude1, double Longitude1)
        {
            var Coordinates0 = new Coordinates(Latitude0, Longitude0);
            var Coordinates1 = new Coordinates(Latitude1, Longitude1);

			// Miles are turned into whole feet and truncated toward zero. For example, 0.1 mile
			// gives 528 feet.
			return (int)(Coordinates0.DistanceTo(Coordinates1, UnitOfLength.Miles) * 5280);
		}

        /// <summary>
        /// Worked cases: 0 gives "Here", 300 gives "300 feet", 2640 gives "0.5 miles", 5280 gives
        /// "1 mile", and 79200 gives "15 miles". Decimal formatting follows the current culture.
        /// </summary>
        public static string DistanceString(int Distance, string AwayWithinF)
        {
			string DistanceS = "";
			
			if (Distance == 0)
			{
				DistanceS = "Here";
			}
			else if (Distance < 528)
			{
				DistanceS = Distance.ToString () + " feet";
			}
			else if (Distance == 5280)
			{
				DistanceS = "1 mile";
			}
			else if (Distance < 52800)
			{
				DistanceS = Math.Round ((double)Distance / 5280, 2).ToString () + " miles";
			}
			else
			{
				DistanceS = Math.Round ((double)Distance / 5280, 0).ToString () + " miles";
			}
			
			if (DistanceS != "Here")
			{
				// "a" appends " away", "r" and "w" prepend "Within " and "within ", and any other
				// flag leaves the text bare. "Here" is never decorated.
				switch (AwayWithinF)
				{
					case "a":
						DistanceS = DistanceS + " away";
						break;
						
					case "r":
						DistanceS = "Within " + DistanceS;
						break;
						
					case "w":
						DistanceS = "within " + DistanceS;
						break;
				}
			}
			
			return DistanceS;
		}
		
		/// <summary>
		/// Maps range indexes 0 through 7 to feet. Any other index returns -1.
		/// </summary>
		public static int MiscLocalDistanceFeetIndex(int Range)
		{
			int RangeFeet = -1;
			
			switch (Range)
			{
				case 0:
					RangeFeet = 50; //  50 feet
					break;
				case 1:
					RangeFeet = 100; // 100 feet
					break;
				case 2:
					RangeFeet = 500; // 500 feet, about 0.1 mile
					break;
				case 3:
					RangeFeet = 1320; // 1320 feet, 0.25 mile
					break;
				case 4:
					RangeFeet = 5280; // 5280 feet, 1 mile
					break;
				case 5:
					RangeFeet = 52800; // 52800 feet, 10 miles
					break;
				case 6:
					RangeFeet = 264000; // 264000 feet, 50 miles
					break;
				case 7:
					RangeFeet = 528000; // 528000 feet, 100 miles
					break;
			}
			
			return RangeFeet;
		}
		
		/// <summary>
		/// Converts feet to degrees of latitude. For example, 5280 feet / 364320 ≈ 0.0145 degrees.
		/// </summary>
		public static double MiscLocalDistanceLatitude(int RangeFeet)
		{
            return (double)RangeFeet / 364320; //  more or less 69 miles deg latitude
			
		}

		/// <summary>
		/// The constant 0.0174532… is π/180, which turns degrees into radians. Dividing by the
		/// cosine widens the span away from the equator. At latitude 60 the span doubles, and it
		/// grows without bound toward the poles.
		/// </summary>
		public static double MiscLocalDistanceLongitude(int RangeFeet, double Latitude)
		{
			return (double)RangeFeet / 365228.16 / Math.Cos(Latitude * 0.017453292519943295); //  more or less cos(latitude) degrees of longitude = 69 miles
		}
	}
	
	// -------------------------------------------------------------------------------------------
	
	#region Distance
	
    public class Coordinates
    {
        /// <summary>
        /// Private setters make each instance fixed after construction.
        /// </summary>
        public double Latitude { get; private set; }
        public double Longitude { get; private set; }

        public Coordinates(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }
    }
    
    //  --------

    public static class CoordinatesDistanceExtensions
    {
        public static double DistanceTo(this Coordinates baseCoordinates, Coordinates targetCoordinates)
        {
            return DistanceTo(baseCoordinates, targetCoordinates, UnitOfLength.Kilometers);
        }

        public static double DistanceTo(this Coordinates baseCoordinates, Coordinates targetCoordinates, UnitOfLength unitOfLength)
        {
            var baseRad = Math.PI * baseCoordinates.Latitude / 180;
            var targetRad = Math.PI * targetCoordinates.Latitude / 180;
            var theta = baseCoordinates.Longitude - targetCoordinates.Longitude;
            var thetaRad = Math.PI * theta / 180;

            // Spherical law of cosines: cos(d) = sin φ1 sin φ2 + cos φ1 cos φ2 cos Δλ. For
            // identical points rounding can push this slightly above 1, so it is clamped to
            // [-1, 1] before Math.Acos.
            double dist = 
                Math.Sin(baseRad) * Math.Sin(targetRad) + Math.Cos(baseRad) * Math.Cos(targetRad) * Math.Cos(thetaRad);
            dist = Math.Acos(Math.Max(-1.0, Math.Min(1.0, dist)));

            // Radians go back to degrees, then to 60 nautical miles per degree, then to statute
            // miles. One degree of latitude apart gives 60 × 1.1515 ≈ 69.09 miles.
            dist = dist * 180 / Math.PI;
            dist = dist * 60 * 1.1515;

            return unitOfLength.ConvertFromMiles(dist);
		}
    }
    
    //  --------

    public class UnitOfLength
    {
        public static UnitOfLength Kilometers = new UnitOfLength(1.609344);
        public static UnitOfLength NauticalMiles = new UnitOfLength(0.8684);
        
        public static UnitOfLength Miles = new UnitOfLength(1);

        /// <summary>
        /// Multiplies a distance in miles into the target unit. Miles uses 1, so DistanceTo in
        /// miles returns the raw figure.
        /// </summary>
        private readonly double _fromMilesFactor;

        //  -------

        private UnitOfLength(double fromMilesFactor)
        {
            _fromMilesFactor = fromMilesFactor;
        }

        public double ConvertFromMiles(double input)
        {
            return input * _fromMilesFactor;
        }
    }
    #endregion

    // -------------------------------------------------------------------------------------------
    
    public class ListenerSettings
    {
        /// <summary>
        /// These defaults turn on background updates and automatic pausing. When deferral is
        /// enabled, it waits for 20 metres or 5 minutes.
        /// </summary>
        public ActivityType ActivityType { get; set; }
        public bool AllowBackgroundUpdates { get; set; } = true;
        public bool ListenForSignificantChanges { get; set; }
        public bool PauseLocationUpdatesAutomatically { get; set; } = true;
        public bool DeferLocationUpdates { get; set; }
        public double? DeferralDistanceMeters { get; set; } = 20;
        public TimeSpan? DeferralTime { get; set; } = TimeSpan.FromMinutes(5);
    }
}
