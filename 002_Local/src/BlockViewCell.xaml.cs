/*
 * List cell for a Block. Tapping its image gives light haptic feedback and asks for confirmation,
 * then removes the Block from the block page's list and writes that list.
 */
using System;
using Xamarin.Forms;

namespace Local
{
	public partial class BlockViewCell : ViewCell
	{
		public BlockViewCell()
		{
			InitializeComponent();
		}

		public async void Delete(Block Block0)
		{
			if (await App.BlockPage0.DisplayAlert("", "Unblock " + Block0.User + "?", "Yes", "No"))
			{
				App.BlockPage0.List.Remove(Block0);
				App.BlockPage0.ListWrite();
			}
		}

		void NameMenuImageTapped(object Sender, EventArgs Args)
		{
			var Image0 = (Image)Sender;
			// The tapped image's parent holds the Block as its binding context.
			var Element0 = (Element)Image0.Parent;
			var Block0 = (Block)Element0.BindingContext;

			AppLib.HapticLight();
			Delete(Block0);
		}
	}
}
