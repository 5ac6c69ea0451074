/*
 * Each time it appears, the cell crossfades two XAML elements over one second: CardClosed fades
 * out while CardOpen fades in.
 */
using Lib;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Local
{
    public partial class MessageThankViewCell : ViewCell
    {
        public MessageThankViewCell()
        {
            InitializeComponent();
        }
        protected async override void OnAppearing()
        {
            base.OnAppearing();
            // The opacities are reset first so that the crossfade replays from the start on every
            // appearance.
            CardClosed.Opacity = 1.0;
            CardOpen.Opacity = 0.0;
            // WhenAny completes when the first fade ends, and both fades last 1000 ms.
            await Task.WhenAny(CardClosed.FadeTo(0.0, 1000), CardOpen.FadeTo(1.0, 1000));    //<-- run fades simultaniously
        }
    }
}
