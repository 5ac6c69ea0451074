/*
 * Chooses the list cell template for each Message: a ViewcellF of "m" selects MarginViewCell, and
 * any other value, null included, selects MessageViewCell.
 */
using Xamarin.Forms; 

namespace Local
{
    class MessageTemplateSelector : DataTemplateSelector
    {
        private readonly DataTemplate MessageDataTemplate;
        private readonly DataTemplate MarginDataTemplate;

        /// <summary>
        /// Both templates are created once here and returned for every item.
        /// </summary>
        public MessageTemplateSelector()
        {
            MessageDataTemplate = new DataTemplate(typeof(MessageViewCell));
            MarginDataTemplate = new DataTemplate(typeof(MarginViewCell));
        }

        protected override DataTemplate OnSelectTemplate(object Item, BindableObject container)
        {
            // Item must be a Message, or the cast throws InvalidCastException.
            if (((Message)Item).ViewcellF == "m")
            {
                return MarginDataTemplate;
            }
            else
            {
                return MessageDataTemplate;
            }
        }
    }
}
