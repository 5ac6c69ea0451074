/*
 * Builds a swipeable carousel of stream, note, place and profile pages. When the user swipes to a
 * page, it runs that page's setup through static App references. Login checks guard the place and
 * profile pages.
 */
using System;
using Xamarin.Forms;

namespace Local
{
    public class MainCarousel : CarouselPage
    {
        /// <summary>
        /// Stays false until the constructor has added every page, so page-change events raised
        /// during setup are ignored.
        /// </summary>
        private bool BegF;

        public MainCarousel()
        {
            StreamPage stream_page = new StreamPage();
            NotePage note_page = new NotePage();
            PlacePage place_page = new PlacePage();
            ProfilePage profile_page = new ProfilePage("n"); //新規登録はnから

            Children.Add(stream_page);
            Children.Add(note_page);
            Children.Add(place_page);
            Children.Add(profile_page);

            BegF = true;
        }

        public string ConversationId = "";
        protected override void OnCurrentPageChanged()
        {

            base.OnCurrentPageChanged();

            if (!BegF) return;

            // For example, 2 means the place page.
            int PagCt = Children.IndexOf(CurrentPage); //0からのページ位置

            if (PagCt == 0)
            {
                Menu.GoTabbar(0);
            }

            // Each branch runs only if its App reference is set, and on Android the note page also
            // gets OnAppearing1 before Ini.
            if (App.NotePage0 != null)
                if (PagCt == 1)
                {
                    if (Device.RuntimePlatform == "Android")
                        App.NotePage0.OnAppearing1();
                    App.NotePage0.Ini();
                }

            if (App.PlacePage0 != null)
                if (PagCt == 2)
                {
                    if (Menu.Login("t", 2) == false) return;
                    App.PlacePage0.Ini();
                }

            if (App.ProfilePage0 != null)
                if (PagCt == 3)
                {
                    if (Menu.Login("t", 3) == false) return;
                    App.ProfilePage0.Ini();
                }
        }
    }
}
