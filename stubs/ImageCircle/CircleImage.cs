// Stand-in for the Xam.Plugins.Forms.ImageCircle package (not served here): an Image that a phone
// draws clipped to a circle. Nothing is drawn here, so it is an Image.
using Xamarin.Forms;

namespace ImageCircle.Forms.Plugin.Abstractions
{
	public class CircleImage : Image
	{
	}
}
