/*
 * Holds the app's shared pages and bridge in static fields and swaps Current.MainPage among them:
 * the constructor shows the welcome navigation page, OnStart tries a silent login of the last
 * user, and a user with an id gets a new master page while any other user gets the welcome page.
 */
using System;
using fenviTix.Model;
using fenviTix.Services;
using Xamarin.Forms;

namespace fenviTix
{
    public partial class App : Application
    {
		public static Page HomePage = new Master();
        public static AppBridg Bridge = new AppBridg();

        public static Page WelcomePage = new NavigationPage(new global::fenviTix.WelcomePage()); 

        public App ()
        {
            InitializeComponent();
            Current.MainPage = WelcomePage;
        }

        static void HandleUserChanged(User user)
        {
            // A null user and a user whose id is null both fall through to the welcome page.
            if (user != null && user.id != null)
            {
                HomePage = new MasterPage();
                Current.MainPage = HomePage;
            }
            else
            {
                Current.MainPage = WelcomePage;
            }
        }

		public static void ReturnMaster()
		{
			Master m = new Master();
            Current.MainPage = m;
		}

        protected override async void OnStart ()
        { 
			await UserService.SilentLoginLastUser();           
        }

        protected override void OnSleep ()
        {
        }

        protected override void OnResume ()
        {
        }

        static public Page GetOtherUserPage(string streamerId, string conversationId, string url)
        {
            return new NavigationPage(new OtherUserPage(streamerId, conversationId, url));
        }
    }
}
