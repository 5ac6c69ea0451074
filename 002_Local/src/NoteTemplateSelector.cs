/*
 * Picks a list cell template for each Note by its ViewcellF: "h" gives Hash1ViewCell, "t" gives
 * TipViewCell, and any other value, null included, gives NoteViewCell.
 */
using Xamarin.Forms; 

namespace Local
{
    class NoteTemplateSelector : DataTemplateSelector
    {
        private readonly DataTemplate Hash1DataTemplate;
        private readonly DataTemplate NoteDataTemplate;
        private readonly DataTemplate TipDataTemplate;
        /// <summary>
        /// The three templates are built once and reused for every item.
        /// </summary>
        public NoteTemplateSelector()
        {
            Hash1DataTemplate = new DataTemplate(typeof(Hash1ViewCell));
            NoteDataTemplate = new DataTemplate(typeof(NoteViewCell));
            TipDataTemplate = new DataTemplate(typeof(TipViewCell));
        }

        /// <summary>
        /// Item must be a Note, or the cast throws InvalidCastException.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object Item, BindableObject container)
        {
            if (((Note)Item).ViewcellF == "h")
            {
                return Hash1DataTemplate;
            }
            else if (((Note)Item).ViewcellF == "t")
            {
                return TipDataTemplate;
            }
            else
            {
                return NoteDataTemplate;
            }
        }
    }
}
