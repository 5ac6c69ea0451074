/*
 * Renders a list row whose label offers to select or unselect everything, bound to either a
 * Contact or a Hash item. When the binding context changes, the labels and the heights of rows R0
 * and R1 are set from the item type and from flags on App.PlacePage0. A tap finds the owning
 * PlacePage through the visual tree and flips the item's SelectF. It then refreshes the label
 * through Select, passes the new value to the page's matching SelectAll method, and finally calls
 * the page's Select.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Linq;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Settings;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Transfer;
using System.Net.Http;
using Plugin.InAppBilling;
using Plugin.Contacts.Abstractions;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;

namespace Local
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MarginViewCell : ViewCell
    {
        public MarginViewCell()
        {
            InitializeComponent();
        }
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // The notifications caption depends on the shared App.PlacePage0, not on the page that
            // owns this cell.
            if (App.PlacePage0.ContactPlaceF == "c")
            {
                RightLabel.Text = "Allow Notifications";
            }
            else 
            { 
                RightLabel.Text = ""; 
            }
            try
            {
                // If the context is not a Contact, this cast throws and the empty catch skips the
                // block, so each try works as a type test.
                var Contact1 = (Contact)BindingContext;
                Select(Contact1.SelectF);
                R1.Height = GridLength.Auto;
            }
            catch { }
            try
            {
                var Hash1 = (Hash)BindingContext;
                // With HashF "t" the select label shows and R0 collapses; otherwise R0 shows the
                // title text and R1 collapses.
                if (App.PlacePage0.HashF == "t")
                {
                    Select(Hash1.SelectF);
                    R0.Height = new GridLength(0);R1.Height = GridLength.Auto;
                }
                else
                {
                    R0.Height = GridLength.Auto; R1.Height = new GridLength(0);
                    TitleLabel.Text = "Select hashtags to follow from public Windowpane hastags:";
                }
            }
            catch { }
        }
        //MarginGridTapped
        public void MarginGridTapped(object sender, EventArgs e)
        {
            Grid Grid1 = (Grid)sender;
            //PlacePage
            if (Grid1.Parent.Parent.Parent.ClassId == "PlacePage")
            {
                // The ClassId test looks three parents up, but the page sits six parents above the
                // grid, so this cast relies on the exact visual-tree nesting.
                var PlacePage1 = (PlacePage)Grid1.Parent.Parent.Parent.Parent.Parent.Parent;
                try
                {
                    if (PlacePage1.ContactPlaceF == "h")
                    {
                        var Hash1 = (Hash)Grid1.Parent.BindingContext;
                        Hash1.SelectF = !Hash1.SelectF;
                        Select(Hash1.SelectF);
                        PlacePage1.SelectAllHash(Hash1.SelectF);
                    }
                    else
                    {
                        var Contact1 = (Contact)Grid1.Parent.BindingContext;
                        Contact1.SelectF = !Contact1.SelectF;
                        Select(Contact1.SelectF);
                        // These tests are independent, so one tap calls both SelectAllInvite and
                        // SelectAllContact when InviteF is "n" and ContactPlaceF is "c".
                        if(PlacePage1.InviteF == "n") { PlacePage1.SelectAllInvite(Contact1.SelectF); }
                        if (PlacePage1.ContactPlaceF == "c") { PlacePage1.SelectAllContact(Contact1.SelectF); }
                        if (PlacePage1.ContactPlaceF == "f") { PlacePage1.SelectAllFollower(Contact1.SelectF); }
                    }
                    PlacePage1.Select();
                }
                catch { }
            }
        }
        //Select
        public void Select(Boolean SelectF)
        {
            // True means everything is selected, so the label offers the reverse action.
            if (SelectF)
            {
                SelectLabel.Text =  "Unselect All";
            }
            else
            {
                SelectLabel.Text = "Select All";
            }
        }
    }
}
