/*
 * Tabbed page that sets an empty back-button title for pages pushed from it.
 */
using Xamarin.Forms;

namespace fenviTix
{
    public partial class TabbedDetailsPage : TabbedPage
    {
        public TabbedDetailsPage()
        {
            InitializeComponent();
            NavigationPage.SetBackButtonTitle(this, "");
        }
    }
}
