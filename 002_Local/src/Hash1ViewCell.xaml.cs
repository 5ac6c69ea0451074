/*
 * Builds a list cell for one hashtag. The constructor lays out a row of randomly sized thumbnail
 * frames that fits the display width. When the binding context changes, Hash1Get looks up the
 * hashtag, fills the header labels and writes the comma-split image list back into the note.
 * ContextImage then shows or hides the thumbnails from that list, and tapping the cell opens the
 * hashtag's profile.
 */
using System;
using Lib;
using Xamarin.Forms;

namespace Local
{
  public partial class Hash1ViewCell : ViewCell
  {
    public Hash1ViewCell()
    {
      int ImageRowH;

      int HeightI = 0;
      int ImageW = 0;
      int Min1 = 0;
      int WidthI = 0;

      InitializeComponent();
      ImageStackLayoutWidth = AppLib.MetricDisplayWidth - 64;
      LiveLib.NoteDimBeg(ImageZ + 7);
      for (int i = 0; i < ImageZ; i++)
      {
        LiveLib.NoteDimGet(ref HeightI, ref WidthI);
        // One draw in eight keeps the fetched height with a corner radius of 2; otherwise the
        // thumbnail is square (height taken from width) with a radius of half its width, so it
        // renders as a circle.
        if (LiveLib.Rnd.Next(0, 8) == 0)
        {
          ImageRowH = 2;
        }
        else
        {
          HeightI = WidthI;
          ImageRowH = WidthI / 2;
        }
        // ImageW tracks the widest thumbnail, which sets both the strip height and the row height
        // below.
        if (WidthI > ImageW)
        {
          ImageW = WidthI;
        }
        ImageA[i] = new Image
        {
          Margin = new Thickness(0, 0, 0, 0),
          Aspect = Aspect.AspectFill
        };
        FrameA[i] = new Frame
        {
          Padding = 0,
          HasShadow = false,
          BackgroundColor = Color.White,
          IsClippedToBounds = true,
          Margin = new Thickness(0, 0, 0, 0),
          BorderColor = Color.Transparent
        };
        ImageA[i].HeightRequest = WidthI;
        ImageA[i].WidthRequest = WidthI;
        FrameA[i].CornerRadius = ImageRowH;
        StackLayoutA[i] = new StackLayout
        {
          Padding = new Thickness(0, 0, 5, 0)
        };
        FrameA[i].Content = ImageA[i];
        StackLayoutA[i].Children.Add(FrameA[i]);
        Min1 += HeightI + 5;
        // Each thumbnail adds its height plus the 5-unit right padding, and the loop stops once
        // the total reaches the display width minus 64; with a limit of 300 and steps of 65, the
        // fifth thumbnail (total 325) stops it at ImageZ1 = 5. If the total never gets there,
        // ImageZ1 stays at 10.
        if (Min1 >= ImageStackLayoutWidth)
        {
          ImageZ1 = i + 1;
          break;
        }
      }
      R4.Height = ImageW + 23;
      ImageStackLayout.HeightRequest = ImageW;
      // Each stack gets a top margin of half the strip height minus half its own height, centering
      // it vertically; with ImageW 60 and a 40-high image the margin is 30 - 20 = 10.
      Min1 = ImageW / 2;
      for (int i = 0; i < ImageZ1; i++)
      {
        StackLayoutA[i].Margin = new Thickness(
          0,
          Min1 - ImageA[i].HeightRequest / 2,
          0,
          0
        );
        ImageStackLayout.Children.Add(StackLayoutA[i]);
      }
      ForceUpdateSize();
    }

    /// <summary>
    /// Static, so every construction overwrites the value shared by all cells.
    /// </summary>
    private static int ImageStackLayoutWidth = 0;
    private static int ImageZ = 10;
    /// <summary>
    /// Number of thumbnails actually built; later loops stop here because array slots past it stay
    /// null.
    /// </summary>
    private int ImageZ1 = 10;
    private Frame[] FrameA = new Frame[ImageZ];
    private Image[] ImageA = new Image[ImageZ];
    private StackLayout[] StackLayoutA = new StackLayout[ImageZ];

    private string HashId;
    private string ImageFile;

    protected override void OnBindingContextChanged()
    {
      base.OnBindingContextChanged();
      Note Note0 = (Note)BindingContext;
      if (Note0 == null)
      {
        return;
      }
      // Hash1Get must run first: it sets Text.Text, read below for row R5, and Note0.ImageFile,
      // read by ContextImage.
      Hash1Get(Note0, Note0.HashI);
      if (Note0.Background == "0")
      {
        NoteGrid.BackgroundColor = App.ColorWhite;
      }
      else
      {
        NoteGrid.BackgroundColor = App.ColorGrayLight;
      }
      NewImage.Source = "ball_red_36.png";

      // Only the first item gets a top row tall enough to clear the title bar and tab.
      if (Note0.Index == 0)
      {
        R0.Height = App.HeightTitleNavbar + App.HeightTitleTab;
      }
      else
      {
        R0.Height = 0;
      }

      if (!String.IsNullOrWhiteSpace(Text.Text))
      {
        R5.Height = GridLength.Auto;
      }
      else
      {
        R5.Height = 0;
      }
      ContextImage(Note0);
    }

    private void ContextImage(
      Note Note0
    )
    {
      // When there is no file list, the previous binding's thumbnails are hidden.
      if (Note0.ImageFile == null || Note0.ImageFile.Count == 0)
      {
        ImageFile = null;
        for (int i = 0; i < ImageZ1; i++)
        {
          ImageStackLayout.Children[i].IsVisible = false;
        }
        return;
      }
      // Sources reload only when none is set yet or the first file name differs from the cached
      // one, so rebinding a recycled cell to the same list keeps its images; a 3-file list with
      // ImageZ1 of 6 shows slots 0 to 2 and hides 3 to 5.
      if (ImageA[0].Source == null || ImageFile != (string)Note0.ImageFile[0])
      {
        ImageFile = (string)Note0.ImageFile[0];
        for (int i = 0; i < ImageZ1; i++)
        {
          if (i < Note0.ImageFile.Count)
          {
            ImageA[i].Source = LiveLib.TileUri("v", Note0.ImageFile[i].ToString(), 1, "image");
            ImageStackLayout.Children[i].IsVisible = true;
          }
          else
          {
            ImageStackLayout.Children[i].IsVisible = false;
          }
        }
      }
    }

    public void Hash1Get(
      Note Note0,
      int HashI
    )
    {
      Hash1 Hash1;
      string[] S0A = new string[2];
      Hash1 = LiveLib.Hash1GetI(HashI);
      // When no hashtag matches, the labels and Note0.ImageFile keep the values from the previous
      // binding.
      if (Hash1 == null)
      {
        return;
      }
      // Slot 0 is the avatar image source and slot 1 the hex text color for the initial.
      S0A = PageLib.ListAddImage1();
      HashId = Hash1.HashId;
      UserInitial.Text = "#";
      UserImage.Source = S0A[0];
      UserInitial.TextColor = Color.FromHex(S0A[1]);
      UserName.Text = "#" + Hash1.Name;
      Note.Text = Lib.Lib.StrK(Hash1.Count) + " Streams";
      Text.Text = Hash1.Comment;
      DateTime.Text = LiveLib.DateTimeGet(Hash1.UpdateDate, Hash1.UpdateDate, "", "h");
      Note0.ImageFile = Lib.Lib.ArraySplit(Hash1.ImageFile, ",");
    }

    private void NoteListViewTapped(object Sender, EventArgs Args)
    {
      AppLib.HapticLight();
      Grid Grid1 = (Grid)Sender;
      Note Note0 = (Note)Grid1.Parent.BindingContext;
      // The red marker set on binding is cleared once the cell is opened.
      NewImage.Source = "";
      AppLib.PushBack("o");
      // UserName.Text still carries the "#" prefix added in Hash1Get.
      Menu.GoProfileHash(
        HashId,
        UserName.Text
      );
    }
  }
}
