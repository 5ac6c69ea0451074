/*
 * Shows one hashtag row and handles its taps. Binding sets the name weight, the formatted count
 * and whether the delete icon shows. A label tap either toggles selection or opens the hashtag
 * profile, a grid tap toggles selection, and the menu icon asks before deleting. Selection and
 * deletion go through the shared App.PlacePage0.
 */
using System;
using Lib;
using Xamarin.Forms;

namespace Local
{
  public partial class HashViewCell : ViewCell
  {
    public HashViewCell()
    {
      InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
      base.OnBindingContextChanged();
      Hash Hash0 = (Hash)BindingContext;
      if (Hash0 == null)
      {
        return;
      }
      if (Hash0.Count >= 100)
      {
        NameLabel.FontAttributes = FontAttributes.Bold;
      }
      else
      {
        NameLabel.FontAttributes = FontAttributes.None;
      }
      NameCountLabel.Text = "(" + Lib.Lib.StrK(Hash0.Count) + ")";
      // The menu icon shows in "t" mode or for hashtags owned by the current user.
      if (App.PlacePage0.HashF == "t" || Hash0.UserId == App.UserId)
      {
        NameMenuImage.IsVisible = true;
      }
      else
      {
        NameMenuImage.IsVisible = false;
      }
    }

    private void HashTapped(object Sender, EventArgs Args)
    {
      AppLib.HapticLight();
      Label Label1 = (Label)Sender;
      Hash Hash0 = (Hash)Label1.Parent.BindingContext;
      HashTapped1(Hash0, Label1);
    }

    private void HashTapped1(
      Hash Hash0,
      Label Label0
    )
    {
      AppLib.HapticLight();
      // Seven Parent steps reach the hosting PlacePage; a non-null Tcs0 there means the page is
      // picking hashtags, so the tap toggles selection instead of navigating.
      if (((PlacePage)Label0.Parent.Parent.Parent.Parent.Parent.Parent.Parent).Tcs0 != null)
      {
        Select(Hash0);
      }
      else
      {
        // While the platform service reports action mode, taps do nothing.
        if (DependencyService.Get<Interface0>().ActionMode())
        {
          return;
        }
        if (Hash0.HashId != null && Hash0.HashId != "")
        {
          AppLib.PushBack("o");
          Menu.GoProfileHash(
            Hash0.HashId,
            Hash0.Name
          );
        }
      }
    }

    public void HashGridTapped(object sender, EventArgs e)
    {
      AppLib.HapticLight();
      Grid Grid0 = (Grid)sender;
      Hash Hash0 = (Hash)Grid0.Parent.BindingContext;
      Select(Hash0);
    }

    private void Select(
      Hash Hash0
    )
    {
      // In "t" mode this one hashtag cannot be toggled.
      if (App.PlacePage0.HashF == "t" && Hash0.Name == "windowpaneminute")
      {
        return;
      }
      if (Hash0.SelectF)
      {
        Hash0.SelectF = false;
      }
      else
      {
        Hash0.SelectF = true;
      }
      // PlacePage0.Select is called after every flip so the page can react to the new selection.
      App.PlacePage0.Select();
    }

    public async void Delete(
      Hash Hash0
    )
    {
      bool Bool1 = await App.PlacePage0.DisplayAlert(
        "",
        "Delete " + Hash0.Name + "?",
        "Yes",
        "No"
      );
      if (Bool1)
      {
        await App.PlacePage0.Delete(
          App.PlacePage0.ContactPlaceF,
          Hash0.HashId
        );
      }
    }

    private async void NameMenuImageTapped(object Sender, EventArgs Args)
    {
      Image Image0 = (Image)Sender;
      Hash Hash0 = (Hash)Image0.Parent.BindingContext;
      AppLib.HapticLight();
      // Delete is not awaited, so the handler returns while the confirmation dialog is still open.
      Delete(Hash0);
    }
  }
}
