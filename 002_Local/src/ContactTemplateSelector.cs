/*
 * Chooses the list-cell template for each Contact item: a ViewcellF of "m" gives a MarginViewCell,
 * and any other value gives a ContactViewCell.
 */
using Xamarin.Forms;

namespace Local
{
	class ContactTemplateSelector : DataTemplateSelector
	{
		readonly DataTemplate ContactDataTemplate;
		readonly DataTemplate MarginDataTemplate;

		public ContactTemplateSelector()
		{
			ContactDataTemplate = new DataTemplate(typeof(ContactViewCell));
			MarginDataTemplate = new DataTemplate(typeof(MarginViewCell));
		}

		protected override DataTemplate OnSelectTemplate(object Item, BindableObject container)
		{
			// Any non-null item that is not a Contact makes this cast throw.
			var M = (Contact)Item;

			if (M.ViewcellF == "m")
				return MarginDataTemplate;
			else
				return ContactDataTemplate;
		}
	}
}
