// Plain stand-in of Google Mobile Ads (Android.Gms.Ads): an ad view keeps its size, unit and the
// request it was asked to load; no ad is fetched or shown.
using Android.Content;

namespace Android.Gms.Ads
{
	public class AdSize : Java.Lang.Object
	{
		AdSize (int width, int height) { Width = width; Height = height; }
		public int Width { get; }
		public int Height { get; }
		public static AdSize MediumRectangle { get; } = new AdSize (300, 250);
	}

	public class AdRequest : Java.Lang.Object
	{
		public class Builder : Java.Lang.Object
		{
			public AdRequest Build () => new AdRequest ();
		}
	}

	public class AdView : Android.Views.ViewGroup
	{
		public AdView (Context context) : base (context) { }
		public AdSize AdSize { get; set; }
		public string AdUnitId { get; set; }
		public AdRequest Request { get; private set; }
		public void LoadAd (AdRequest adRequest) => Request = adRequest;
	}
}
