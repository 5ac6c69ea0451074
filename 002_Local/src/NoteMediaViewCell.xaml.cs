/*
 * Shows up to eight image thumbnails of a Note plus the note's user name, and opens the related
 * chat on tap. The constructor builds eight fixed slots, each a frame holding an image with a
 * random size and horizontal offset, added in order to ImageWrapLayout. OnBindingContextChanged
 * fills and shows the slots that have files and hides the rest. NoteListViewTapped saves the note
 * and switches the main page to its chat.
 */
using System;
using Xamarin.Forms;

namespace Local
{
    public partial class NoteMediaViewCell : ViewCell
    {
        /// <summary>
        /// Index i in all three arrays and in ImageWrapLayout.Children refers to the same slot.
        /// </summary>
        private StackLayout[] StackLayoutA = new StackLayout[8];
        private Frame[] FrameA = new Frame[8];
        private Image[] ImageA = new Image[8];
        private int Height0;
        private int Left0;
        private int Width0;
        /// <summary>
        /// Holds the first file name last loaded, so that binding the same note again skips
        /// reloading.
        /// </summary>
        private string ImageFile;

        public NoteMediaViewCell()
        {
            InitializeComponent();
            for (int i = 0; i < 8; i++)
            {
                // Next(48, 192) gives sizes from 48 to 191 and Next(0, 24) gives offsets from 0 to
                // 23. The negative right margin offsets the added left margin.
                Height0 = App.NotePage0.Rnd.Next(48, 192);
                Width0 = App.NotePage0.Rnd.Next(48, 192);
                Left0 = App.NotePage0.Rnd.Next(0, 24);

                StackLayoutA[i] = new StackLayout { VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center, Margin = new Thickness(Left0, 0, -Left0, 8) };
                FrameA[i] = new Frame { Padding = 0, HasShadow = false, CornerRadius = 12, BackgroundColor = Color.White, IsClippedToBounds = true, Margin = new Thickness(Left0, 0, -Left0, 8), BorderColor = Color.Transparent };
                ImageA[i] = new Image { HeightRequest = Height0, WidthRequest = Width0, Aspect = Aspect.AspectFill };

                FrameA[i].Content = ImageA[i];
                StackLayoutA[i].Children.Add(FrameA[i]);
                ImageWrapLayout.Children.Add(StackLayoutA[i]);
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            int i;
            var Note0 = (Note)BindingContext;
            if (Note0 == null)
            {
                return;
            }
            if ((Note0.ImageFile != null) && (Note0.ImageFile.Count != 0))
            {
                // Only the first file is compared, so the slots reload when nothing has been
                // loaded yet or the first file name differs.
                if ((ImageA[0].Source == null) || (ImageFile != (string)Note0.ImageFile[0]))
                {
                    ImageFile = (string)Note0.ImageFile[0];
                    if (Note0.ImageFile.Count == 1)
                    {
                        ImageA[0].HeightRequest = 256;
                        ImageA[0].WidthRequest = 256;
                    }
                    // Files beyond the eighth are not shown; for example, three files fill slots 0
                    // to 2 and hide slots 3 to 7. Children[i] assumes the wrap layout holds
                    // exactly the eight stacks added in the constructor.
                    for (i = 0; i < 8; i++)
                    {
                        if (i < Note0.ImageFile.Count)
                        {
                            ImageA[i].Source = Constants.UrlAwsFile + "/" + Note0.ImageFile[i].ToString().Replace("_Large", "_Small");
                            ImageWrapLayout.Children[i].IsVisible = true;
                        }
                        else
                        {
                            ImageWrapLayout.Children[i].IsVisible = false;
                        }
                    }
                }
                ImageWrapLayout.IsVisible = true;
            }
            else
            {
                ImageWrapLayout.IsVisible = false;
            }
            NoteLabel.Text = Note0.UserName;
        }

        private async void NoteListViewTapped(object Sender, EventArgs Args)
        {
            string ChatId;
            var Note0 = (Note)((StackLayout)Sender).Parent.BindingContext;

            ChatId = Note0.ChatId;
            // A blank ChatId does nothing. Otherwise the note is saved, the main carousel is shown
            // on its main page, and the app and contact are set with the note's Note0, all before
            // LocalCustomerWait is awaited for the chat.
            if ((ChatId != null) & (ChatId != ""))
            {
                App.BackF = "0";
                App.NotePage0.NoteListSave(Note0);
                App.Menu0.Detail = App.MainCarousel0;
                App.MainCarousel0.CurrentPage = App.MainPage0;
                App.MainPage0.AppSet("Local", "", "");
                App.MainPage0.ContactSet("l", "", "", "", 0, 0, 0, Note0.Note0);
                await App.MainPage0.LocalCustomerWait(ChatId, "o");
            }
        }

    }
}
