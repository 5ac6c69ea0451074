/*
 * An Editor that forces its requested height to 120 whenever its text changes.
 */
using Xamarin.Forms;

namespace Local
{
    public class ExpandableEditor : Editor
    {
        public ExpandableEditor()
        {
            this.TextChanged += OnTextChanged;
        }

        ~ExpandableEditor()
        {
            this.TextChanged -= OnTextChanged;
        }
        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // The height stays fixed at 120 no matter how much text is entered.
            this.HeightRequest = 120;
        }
    }
}
