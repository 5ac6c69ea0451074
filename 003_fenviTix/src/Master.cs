using Xamarin.Forms;

namespace fenviTix
{
	/// <summary>
	/// The home page after sign-in: the menu beside the list of streamers, on whose navigation
	/// stack the menu pushes its pages.
	/// </summary>
	public class Master : MasterDetailPage
	{
		public Master ()
		{
			Master = new MasterPage ();
			Detail = new NavigationPage (new UserVideoList ());
		}
	}
}
