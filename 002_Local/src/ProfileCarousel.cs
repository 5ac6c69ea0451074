using System;
using Xamarin.Forms;

namespace Local
{
    public class ProfileCarousel : CarouselPage
    {
        private bool BegF;

        public ProfileCarousel()
        {
            SnapshotPage snapshot_page = new SnapshotPage();
            ProfilePage profile_page = new ProfilePage("p");  //編集はpから

            Children.Add(snapshot_page);
            Children.Add(profile_page); //2番目のページ

            BegF = true;
        }

        protected override void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();

            // Ignores page changes raised while the constructor adds children.
            if (!BegF) return;

            // Goes back only when this carousel is the current App.Menu0.Detail and the snapshot
            // page is showing.
            if (App.Menu0.Detail == App.ProfileCarousel0)
                if (Children.IndexOf(CurrentPage) == 0)
                    if (AppLib.PopBackChk() == "b")
                        Menu.GoBack();
        }
    }
}
