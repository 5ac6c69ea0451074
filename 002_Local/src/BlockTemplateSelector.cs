/*
 * Chooses the list-cell template for each Block item: an item whose ViewcellF is "m" gets a
 * MarginViewCell, and any other item gets a BlockViewCell.
 */
using Xamarin.Forms;

namespace Local
{
	class BlockTemplateSelector : DataTemplateSelector
	{
		readonly DataTemplate BlockDataTemplate;
		readonly DataTemplate MarginDataTemplate;

		public BlockTemplateSelector()
		{
			// Both templates are built once here and reused for every item.
			BlockDataTemplate = new DataTemplate(typeof(BlockViewCell));
			MarginDataTemplate = new DataTemplate(typeof(MarginViewCell));
		}

		protected override DataTemplate OnSelectTemplate(object Item, BindableObject container)
		{
			var M = (Block)Item;

			if (M.ViewcellF == "m")
				return MarginDataTemplate;
			else
				return BlockDataTemplate;
		}
	}
}
