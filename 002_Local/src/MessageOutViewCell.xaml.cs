/*
 * Cell code-behind that only loads its XAML layout and adds no behavior.
 */
using Lib;
using Xamarin.Forms;

namespace Local
{
    public partial class MessageOutViewCell : ViewCell
    {
        public MessageOutViewCell()
        {
            InitializeComponent();
        }
    }
}
