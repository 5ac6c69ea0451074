/*
 * Chooses each item's cell from its Hash: items whose ViewcellF is "m" get a MarginViewCell and
 * all others a HashViewCell, from two templates built once in the constructor and reused.
 */
using Xamarin.Forms;

namespace Local
{
  class HashTemplateSelector : DataTemplateSelector
  {
    public HashTemplateSelector()
    {
      HashDataTemplate = new DataTemplate(typeof(HashViewCell));
      MarginDataTemplate = new DataTemplate(typeof(MarginViewCell));
    }

    readonly DataTemplate HashDataTemplate;
    readonly DataTemplate MarginDataTemplate;

    protected override DataTemplate OnSelectTemplate(object Item, BindableObject container)
    {
      Hash Hash0 = (Hash)Item;
      if (Hash0.ViewcellF == "m")
      {
        return MarginDataTemplate;
      }
      else
      {
        return HashDataTemplate;
      }
    }
  }
}
