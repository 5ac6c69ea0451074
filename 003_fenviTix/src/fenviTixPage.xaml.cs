/*
 * A content page that only loads its XAML-defined layout.
 */
using Xamarin.Forms;

namespace fenviTix
{
	public partial class fenviTixPage : ContentPage
	{
		public fenviTixPage()
		{
			InitializeComponent();
		}
	}
}
