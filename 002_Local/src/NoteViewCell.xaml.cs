/*
 * Renders one note as a list cell and handles the taps on it. The constructor builds up to five
 * framed image slots once, with sizes from LiveLib, keeping only as many as fit the display width.
 * Each binding-context change then redraws every row, label and image from the bound Note. Like,
 * flower and favorite taps update the Note and counters first, call LiveLib, and then react to the
 * reply. Text and hashtag edits open modals and write the result back to the Note and the server.
 * The image arrays, ImageZ1, HeightX and the cached ImageFile are shared between the constructor
 * and the binding code.
 */
using System;
using System.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Local.Helpers;

namespace Local
{
	public partial class NoteViewCell : ViewCell
	{
		/// <summary>
		/// ImageZ fixes the capacity of the slot arrays. ImageStackLayoutWidth is static, so every
		/// constructed cell overwrites the same value.
		/// </summary>
		static int ImageZ = 5, ImageStackLayoutWidth = 0;
		/// <summary>
		/// ImageZ1 is how many slots were built and added to ImageStackLayout; it stays 5 if the
		/// width is never filled. HeightX is the tallest slot height.
		/// </summary>
		int ImageZ1 = 5, HeightX;
		/// <summary>
		/// First image file of the last note shown, used to skip reassigning image sources when the
		/// first file is unchanged.
		/// </summary>
		string ImageFile = null;
		/// <summary>
		/// Slots past ImageZ1 are never created and stay null, so every later loop stops at
		/// ImageZ1.
		/// </summary>
		StackLayout[] StackLayoutA = new StackLayout[ImageZ];
		Frame[] FrameA = new Frame[ImageZ];
		Image[] ImageA = new Image[ImageZ];

		//----------------------------------------------------------------------------------------
		public NoteViewCell()
		{
			// w6 is slot width, w3 slot height, w1 corner radius, w7 running row width and w4 the
			// row's vertical centre.
			int w1, w3 = 0, w4 = 0, w6 = 0, w7 = 0;

			InitializeComponent();

			// Example: a 414 display width leaves 350 for the image row.
			ImageStackLayoutWidth = AppLib.MetricDisplayWidth - 64;

			// NoteDimBeg is called once with the slot count before the per-slot NoteDimGet calls
			// fill width and height by reference.
			LiveLib.NoteDimBeg(ImageZ);
			for (int i = 0; i < ImageZ; i++)
			{
				LiveLib.NoteDimGet(ref w6, ref w3);

				// Next(0, 4) returns 0 to 3, so about one slot in four becomes square with a
				// radius of half its height, drawing it as a circle; the rest get radius 6.
				if (LiveLib.Rnd.Next(0, 4) == 0)
				{
					w6 = w3;
					w1 = w3 / 2;
				}
				else
				{
					w1 = 6;
				}
				if (w3 > HeightX)
				{
					HeightX = w3;
				}

				ImageA[i] = new Image { Aspect = Aspect.AspectFill, Margin = new Thickness(0, 0, 0, 0) };
				FrameA[i] = new Frame
				{
					Padding = 0,
					HasShadow = false,
					BackgroundColor = Color.White,
					IsClippedToBounds = true,
					Margin = new Thickness(0, 0, 0, 0),
					BorderColor = Color.Transparent
				};

				ImageA[i].HeightRequest = w3;
				ImageA[i].WidthRequest = w6;
				FrameA[i].CornerRadius = w1;

				StackLayoutA[i] = new StackLayout
				{
					Padding = new Thickness(0, 0, 5, 0)
				};
				FrameA[i].Content = ImageA[i];
				StackLayoutA[i].Children.Add(FrameA[i]);

				// Each slot adds its width plus the 5 of right padding. The check comes after
				// adding, so the slot that crosses the limit is still kept. Example: a limit of
				// 350 and widths 120, 120, 100 give totals 125, 250, 355, so ImageZ1 becomes 3.
				w7 += w6 + 5;
				if (w7 >= ImageStackLayoutWidth)
				{
					ImageZ1 = i + 1;
					break;
				}
			}

			ImageStackLayout.HeightRequest = HeightX;
			// Half the tallest height is the centre line every slot is aligned to.
			w4 = HeightX / 2;

			for (int i = 0; i < ImageZ1; i++)
			{
				// Example: HeightX 200 and a slot 120 high give a top margin of 100 - 60 = 40,
				// which centres it vertically.
				StackLayoutA[i].Margin = new Thickness(0, w4 - ImageA[i].HeightRequest / 2, 0, 0);
				ImageStackLayout.Children.Add(StackLayoutA[i]);
			}

			// On displays narrower than 350 the counter row is stacked vertically.
			if (AppLib.MetricDisplayWidth < 350)
			{
				HeartStackLayout.Orientation = StackOrientation.Vertical;
			}
		}

		//----------------------------------------------------------------------------------------
		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			// The cast throws if the cell is bound to anything other than a Note, and a null
			// context leaves the cell as it is.
			Note item = (Note)BindingContext;
			if (item == null)
			{
				return;
			}
			// Every branch below sets both states of what it touches, so nothing from a previously
			// bound note is left behind.
			OnBindingContextChanged1(item);
		}
		//----------------------------------------------------------------------------------------
		void OnBindingContextChanged1(Note Note0)
		{
			//NoteGrid

			if (Note0.Background == "0") NoteGrid.BackgroundColor = App.ColorWhite;
			else NoteGrid.BackgroundColor = App.ColorGrayLight;

			//NewImage
			NewImage.Source = Note0.NewImage;
			NewMessageImage.Source = Note0.NewMessageImage;

			// Only the note at Index 0 gets a top row as tall as the title navbar and tab heights
			// combined.
			if (Note0.Index == 0)
			{
				R0.Height = App.HeightTitleNavbar + App.HeightTitleTab;
			}
			else
			{
				R0.Height = 0;
			}

			//LiveStackLayout
			if (Note0.StatusF == "a")
			{
				// StatusF "a" is tested before HotF "h", so a note with both shows only LiveFrame.
				// With neither, R2 collapses to 0.
				LiveFrame.IsVisible = true;
				HotFrame.IsVisible = false;
				R2.Height = GridLength.Auto;
				LiveStackLayout.IsVisible = true;
			}
			else if (Note0.HotF == "h")
			{
				LiveFrame.IsVisible = false;
				HotFrame.IsVisible = true;
				R2.Height = GridLength.Auto;
				LiveStackLayout.IsVisible = true;
			}
			else
			{
				LiveFrame.IsVisible = false;
				HotFrame.IsVisible = false;
				R2.Height = 0;
				LiveStackLayout.IsVisible = false;
			}

			//UserImage
			if (Note0.UserPhoto != null && Note0.UserPhoto != "")
			{
				UserImage.IsVisible = false;
				UserInitial.IsVisible = false;
				UserPhotoStackLayout.IsVisible = true;

				// The small variant is requested by swapping "_Large" for "_Small" in the stored
				// photo name.
				string url = Constants.UrlAwsSettings + "/" + Note0.UserPhoto.ToString().Replace("_Large", "_Small");
				// A URI image source turns into "Uri: " followed by its address, so an unchanged
				// photo is not reassigned and reloaded on rebind.
				if (UserPhotoImage.Source is null || UserPhotoImage.Source.ToString() != "Uri: " + url)
				{
					UserPhotoImage.Source = url;
				}
			}
			else
			{
				UserImage.IsVisible = true;
				UserInitial.IsVisible = true;
				UserPhotoStackLayout.IsVisible = false;
			}

			//Text
			if (!string.IsNullOrWhiteSpace(Note0.Text))
			{
				Text.Text = Note0.Text;
			}
			else
			{
				// The owner sees the placeholder "Add description", which TextImageTapped
				// recognizes and clears. Anyone else sees an empty text, and R6 then collapses.
				if (Note0.UserId == App.UserId)
				{
					Text.Text = "Add description";
				}
				else Text.Text = "";
			}
			// This tests the displayed text, so the owner's placeholder keeps R6 visible.
			if (!string.IsNullOrWhiteSpace(Text.Text))
			{
				R6.Height = GridLength.Auto;
			}
			else
			{
				R6.Height = 0;
			}
			if (Note0.UserId == App.UserId)
			{
				TextImage.IsVisible = true;
			}
			else
			{
				TextImage.IsVisible = false;
			}

			//HashStackLayout0
			HashLabelAdd(Note0);

			//HeartStackLayout
			if (string.IsNullOrWhiteSpace(Note0.DateTime))
			{
				// R8 collapses when the note has no DateTime.
				R8.Height = 0;
			}
			else
			{
				R8.Height = GridLength.Auto;
			}
			CountSet(Note0.HeartF, Note0.HeartCount, Note0.FlowerF, Note0.FlowerCount, Note0.JoinCount, Note0.ViewCount, Note0.FavoriteF, Note0.MessageCount);

			//AdStackLayout
			AdStackLayout.IsVisible = false;
			// The ad section is always hidden by this binding code.
			AdStackLayout.HeightRequest = 0;

			//ImageStackLayout
			ContextImage1(Note0);
		}
		//----------------------------------------------------------------------------------------
		void ContextImage(Note Note0)
		{
			ContextImage1(Note0);
		}
		//----------------------------------------------------------------------------------------
		void ContextImage1(Note Note0)
		{
			if (Note0.ImageFile != null && Note0.ImageFile.Count != 0)
			{
				// Sources are reset only when slot 0 has no image yet or the first file name
				// differs from the cached ImageFile.
				if (ImageA[0].Source == null || ImageFile != (string)Note0.ImageFile[0])
				{
					//Image
					ImageFile = (string)Note0.ImageFile[0];
					// At most ImageZ1 files are shown. Children[i] is StackLayoutA[i] because the
					// constructor added them in order. Example: ImageZ1 3 with two files hides the
					// third slot.
					for (int i = 0; i < ImageZ1; i++)
					{
						if (i < Note0.ImageFile.Count)
						{
							ImageA[i].Source = LiveLib.TileUri("v", Note0.ImageFile[i].ToString(), Note0.ServerId, "image");
							ImageStackLayout.Children[i].IsVisible = true;
						}
						else
						{
							ImageStackLayout.Children[i].IsVisible = false;
						};
					}
				}

				ImageStackLayout.HeightRequest = HeightX;
				ImageStackLayout.IsVisible = true;
				// R5 is the image row height plus 23.
				R5.Height = HeightX + 23;
			}
			else
			{
				ImageStackLayout.HeightRequest = 0;
				ImageStackLayout.IsVisible = false;
				R5.Height = 0;
			}
		}
		//----------------------------------------------------------------------------------------
		void HashLabelAdd(Note Note0)
		{
			// All five rows are cleared first; otherwise labels would pile up on each rebind.
			HashStackLayout0.Children.Clear();
			HashStackLayout1.Children.Clear();
			HashStackLayout2.Children.Clear();
			HashStackLayout3.Children.Clear();
			HashStackLayout4.Children.Clear();

			// With no hashtags a non-owner's R7 collapses and the method returns. An owner gets an
			// "Add hashtags" label and the edit icon, then falls through: length 0 sets R7 to 30
			// and the loop adds nothing.
			if (Note0.HashId.Length == 0)
			{
				if (Note0.UserId != App.UserId)
				{
					R7.Height = 0;
					return;
				}
				Label label = HashLabelAdd1("Add hashtags", "");
				HashStackLayout0.Children.Add(label);

				HashLabelAdd2();
			}

			// Each extra three tags adds roughly one row of height. Lengths above 15 match no
			// branch and leave R7 at its previous value.
			if (Note0.HashId.Length <= 3)
			{
				R7.Height = 30;
			}
			else if (Note0.HashId.Length <= 6)
			{
				R7.Height = 54;
			}
			else if (Note0.HashId.Length <= 9)
			{
				R7.Height = 80;
			}
			else if (Note0.HashId.Length <= 12)
			{
				R7.Height = 104;
			}
			else if (Note0.HashId.Length <= 15)
			{
				R7.Height = 128;
			}

			// Empty ids are skipped but still use up their index, so placement depends on i, not
			// on how many labels were added.
			for (int i = 0; i < Note0.HashId.Length; i++)
			{
				if (!string.IsNullOrEmpty(Note0.HashId[i]))
				{

					// The hash id rides in AutomationId, and the tap handler reads it back
					// together with the "#"-prefixed text.
					Label label = HashLabelAdd1("#" + Note0.HashName[i], Note0.HashId[i]);
					TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
					tapGestureRecognizer.Tapped += (s, e) =>
					{
						Label label1 = (Label)s;
						AppLib.PushBack("o");
						Menu.GoProfileHash(label1.AutomationId, label1.Text);
					};
					label.GestureRecognizers.Add(tapGestureRecognizer);

					// Three labels per row: indexes 0–2 go in row 0, 3–5 in row 1, up to 12–14 in
					// row 4. Index 15 and above is not added.
					if (i <= 2)
					{
						HashStackLayout0.Children.Add(label);
					}
					if (i > 2 && i <= 5)
					{
						HashStackLayout1.Children.Add(label);
					}
					if (i > 5 && i <= 8)
					{
						HashStackLayout2.Children.Add(label);
					}
					if (i > 8 && i <= 11)
					{
						HashStackLayout3.Children.Add(label);
					}
					if (i > 11 && i <= 14)
					{
						HashStackLayout4.Children.Add(label);
					}

					// For the owner, the edit icon follows the third label in row 0, or follows
					// the last label when there are fewer than three.
					if ((i == 2 || (i < 2 && i == Note0.HashId.Length - 1)))
					{
						if (Note0.UserId == App.UserId)
						{
							HashLabelAdd2();
						}
					}
				}
			}
		}
		//----------------------------------------------------------------------------------------
		Label HashLabelAdd1(string Text, string Id)
		{
			Label label = new Label
			{
				Text = Text,
				TextColor = Color.FromHex("#808080"),
				Font = Font.SystemFontOfSize(14),
				AutomationId = Id,
				LineBreakMode = LineBreakMode.NoWrap
			};

			return label;
		}
		//----------------------------------------------------------------------------------------
		void HashLabelAdd2()
		{
			// The tap passes the image itself so the note can be read from its parent's binding
			// context.
			Image image = new Image
			{
				VerticalOptions = LayoutOptions.Start,
				Margin = new Thickness(0, -4, 0, 0),
				HeightRequest = 24,
				WidthRequest = 24,
				Aspect = Aspect.AspectFit,
				Source = "edit_black_96_1.png",
				Opacity = .5
			};
			TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
			tapGestureRecognizer.Tapped += (s, e) =>
			{
				HashImageTapped(image);
			};
			image.GestureRecognizers.Add(tapGestureRecognizer);
			HashStackLayout0.Children.Add(image);
		}
		//----------------------------------------------------------------------------------------
		void UserImageTapped(object Sender, System.EventArgs Args)
		{
			AppLib.HapticLight();

			Image image1 = (Image)Sender;
			var Parent1 = image1.Parent;
			// The Note comes from the sender's parent's binding context, so the sender must sit
			// directly in an element bound to a Note. The same pattern is used in each tap handler
			// below.
			Note Note0 = (Note)Parent1.BindingContext;
			GoProfileModal(Note0.UserId);

		}
		//----------------------------------------------------------------------------------------
		void UserLabelTapped(object Sender, System.EventArgs Args)
		{
			AppLib.HapticLight();
			Label label = (Label)Sender;
			var Parent1 = label.Parent;
			Note Note0 = (Note)Parent1.BindingContext;
			GoProfileModal(Note0.UserId);
		}
		//----------------------------------------------------------------------------------------
		void UserPhotoStackLayoutTapped(object Sender, System.EventArgs Args)
		{
			AppLib.HapticLight();
			StackLayout stackLayout = (StackLayout)Sender;
			var Parent1 = stackLayout.Parent;
			Note Note0 = (Note)Parent1.BindingContext;
			GoProfileModal(Note0.UserId);
		}
		//----------------------------------------------------------------------------------------
		void UserNameStackLayoutTapped(object Sender, System.EventArgs Args)
		{
			AppLib.HapticLight();
			StackLayout stackLayout = (StackLayout)Sender;
			var Parent1 = stackLayout.Parent;
			Note Note0 = (Note)Parent1.BindingContext;
			GoProfileModal(Note0.UserId);
		}
		//----------------------------------------------------------------------------------------
		void GoProfileModal(string UserId)
		{
			// Nothing happens while the profile carousel is already the detail page, or when the
			// user id is null or empty.
			if (App.Menu0.Detail != App.ProfileCarousel0)
			{
				if (UserId != null && UserId != "")
				{
					AppLib.PushBack("o");
					Menu.GoProfileModal(UserId);
				}
			}
		}
		//----------------------------------------------------------------------------------------
		void NoteListViewTapped(object Sender, EventArgs Args)
		{
			AppLib.HapticLight();

			Grid Grid0 = (Grid)Sender;
			var Parent1 = Grid0.Parent;
			Note Note0 = (Note)Parent1.BindingContext;
			string ChatId = Note0.ChatId;
			// Clearing NewImage on the Note as well keeps the badge from coming back on rebind.
			// The grid's first child must be an Image or the cast throws.
			Note0.NewImage = "";
			((Image)Grid0.Children[0]).Source = "";
			NoteListViewTapped1(ChatId, Note0.Index, Note0.StatusF);
		}
		//----------------------------------------------------------------------------------------
		void NoteListViewTapped1(string ChatId, int Index, string StatusF)
		{
			if (ChatId != null && ChatId != "")
			{
				// Stream navigation uses PushBack1 with "z", unlike the profile and edit paths,
				// which use PushBack with "o".
				AppLib.PushBack1("z");
				Menu.GoStream("v", ChatId, Index);
			}
		}
		//----------------------------------------------------------------------------------------
		async void HeartImageTapped(object Sender, System.EventArgs Args)
		{
			bool Success = true;
			string[] Return;

			// Taps are ignored while ActionMode is on or when Menu.Login returns false.
			if (DependencyService.Get<Interface0>().ActionMode())
			{
				return;
			}
			Image image = (Image)Sender;
			var Parent1 = image.Parent;
			Note Note0 = (Note)Parent1.BindingContext;
			if (!Menu.Login("x", -1))
			{
				return;
			}
			if (Note0.ChatId != null && Note0.ChatId != "")
			{
				// The like is shown before the server replies. Admin level 9 or more adds 5
				// instead of 1, and a rollback subtracts the same amount. Example: 10 becomes 15,
				// then returns to 10 on failure.
				Note0.HeartF = true;
				if (App.AdminLevel >= 9)
				{
					Note0.HeartCount += 5;
				}
				else Note0.HeartCount += 1;
				CountSet(Note0.HeartF, Note0.HeartCount, Note0.FlowerF, Note0.FlowerCount, Note0.JoinCount, Note0.ViewCount, Note0.FavoriteF, Note0.MessageCount);
				Return = await LiveLib.HeartAdd(Note0.UserId, Note0.UserName, Note0.ChatId, App.UserId, App.UserName, App.UserPhoto, Note0.Text, "");
				// Return[1] carries the server message; when it is empty, a generic connection
				// error is shown.
				if (Return[0] == "Error" || Return[0] == "False")
				{
					Success = false;
					if (Return[1] != null && Return[1] != "")
					{
						DisplayAlert(Return[1]);
					}
					else
					{
						DisplayAlert("Connection error");
					}
				}
				// This check runs whether or not the add succeeded, and a true HeartBeg result
				// opens the purchase input on the current carousel page.
				if (!Settings.HeartBegF)
				{
					if (await LiveLib.HeartBeg() == true)
					{
						await Purchase.PurchaseInput(App.MainCarousel0.CurrentPage);
					}
				}
				// A "Count" reply also counts as failure and can lead to the purchase input.
				if (Return[0] == "Count")
				{
					Success = false;
					if (await LiveLib.HeartCount() == true)
					{
						await Purchase.PurchaseInput(App.MainCarousel0.CurrentPage);
					}
				}
				if (!Success)
				{
					Note0.HeartF = false;
					if (App.AdminLevel >= 9)
					{
						Note0.HeartCount -= 5;
					}
					else Note0.HeartCount -= 1;
					CountSet(Note0.HeartF, Note0.HeartCount, Note0.FlowerF, Note0.FlowerCount, Note0.JoinCount, Note0.ViewCount, Note0.FavoriteF, Note0.MessageCount);
				}
			}
		}
		//----------------------------------------------------------------------------------------
		async void FlowerImageTapped(object Sender, System.EventArgs Args)
		{
			bool Success = true;
			string[] Return;

			if (DependencyService.Get<Interface0>().ActionMode())
			{
				return;
			}
			Image image = (Image)Sender;
			var Parent1 = image.Parent;
			Note Note0 = (Note)Parent1.BindingContext;
			if (!Menu.Login("x", -1))
			{
				return;
			}
			if (Note0.ChatId != null && Note0.ChatId != "")
			{
				// Same optimistic pattern as the heart, but always by 1 and with no purchase path.
				Note0.FlowerF = true;
				Note0.FlowerCount += 1;
				CountSet(Note0.HeartF, Note0.HeartCount, Note0.FlowerF, Note0.FlowerCount, Note0.JoinCount, Note0.ViewCount, Note0.FavoriteF, Note0.MessageCount);
				Return = await LiveLib.FlowerAdd(Note0.UserId, Note0.UserName, Note0.ChatId, App.UserId, App.UserName, App.UserPhoto, Note0.Text);
				if (Return[0] == "Error" || Return[0] == "False")
				{
					Success = false;
					if (Return[1] != null && Return[1] != "")
					{
						DisplayAlert(Return[1]);
					}
					else
					{
						DisplayAlert("Connection error");
					}
				}
				if (!Success)
				{
					Note0.FlowerF = false;
					Note0.FlowerCount -= 1;
					CountSet(Note0.HeartF, Note0.HeartCount, Note0.FlowerF, Note0.FlowerCount, Note0.JoinCount, Note0.ViewCount, Note0.FavoriteF, Note0.MessageCount);
				}
			}
		}
		//----------------------------------------------------------------------------------------
		async void FavoriteImageTapped(object Sender, System.EventArgs Args)
		{
			string Return;

			if (DependencyService.Get<Interface0>().ActionMode())
			{
				return;
			}
			Image image = (Image)Sender;
			var Parent1 = image.Parent;
			Note Note0 = (Note)Parent1.BindingContext;
			if (!Menu.Login("x", -1))
			{
				return;
			}
			if (Note0.ChatId != null && Note0.ChatId != "")
			{
				// The favorite toggles. On a reported failure only an alert is shown, and
				// FavoriteF keeps its toggled value.
				Note0.FavoriteF = !Note0.FavoriteF;
				CountSet(Note0.HeartF, Note0.HeartCount, Note0.FlowerF, Note0.FlowerCount, Note0.JoinCount, Note0.ViewCount, Note0.FavoriteF, Note0.MessageCount);
				Return = await LiveLib.FavoriteAdd(Note0.ChatId, Note0.FavoriteF);
				if (Return == "Error" || Return == "False")
				{
					DisplayAlert("Connection error");
				}
			}
		}
		//----------------------------------------------------------------------------------------
		async void DisplayAlert(string Message)
		{
			// The alert is shown on the main carousel's current page; callers do not await it.
			await App.MainCarousel0.CurrentPage.DisplayAlert("", Message, "OK");
		}
		//----------------------------------------------------------------------------------------
		void CountSet(bool HeartF, int HeartCount, bool FlowerF, int FlowerCount, int JoinCount, int ViewCount, bool FavoriteF, int MessageCount)
		{
			// CountSet takes plain values rather than a Note, so callers pass the Note's fields
			// after changing them. Active icons are drawn at full opacity and inactive ones at
			// 0.4.
			if (HeartF)
			{
				HeartImage.Source = "like1_pink_96.png";
				HeartImage.Opacity = 1;
			}
			else
			{
				HeartImage.Source = "like1_gray_96.png";
				HeartImage.Opacity = .4;
			}
			if (FlowerF)
			{
				FlowerImage.Source = "flower1_yellow_64.png";
				FlowerImage.Opacity = 1;
			}
			else
			{
				FlowerImage.Source = "flower1_gray_64.png";
				FlowerImage.Opacity = .4;
			}
			if (FavoriteF)
			{
				FavoriteImage.Source = "favorite_black_96.png";
				FavoriteImage.Opacity = 1;
			}
			else
			{
				FavoriteImage.Source = "favorite_gray_96.png";
				FavoriteImage.Opacity = .4;
			}

			HeartLabel.Text = Lib.Lib.StrK(HeartCount);
			FlowerLabel.Text = Lib.Lib.StrK(FlowerCount);
			JoinLabel.Text = Lib.Lib.StrK(JoinCount);
			ViewLabel.Text = Lib.Lib.StrK(ViewCount);
			MessageLabel.Text = Lib.Lib.StrK(MessageCount);

		}
		//----------------------------------------------------------------------------------------
		async void UserMenuImageTapped(object Sender, System.EventArgs Args)
		{
			AppLib.HapticLight();
			// The handler depends on the visible page: NotePage0 with no modal open, then
			// ProfilePage0 when the main carousel is the detail page, otherwise ProfilePage1.
			if (LiveLib.PageChk(App.MainCarousel0, App.NotePage0) && App.Menu0.Detail.Navigation.ModalStack.Count == 0)
			{
				await App.NotePage0.UserMenuImageTapped(Sender, Args);
			}
			else if (App.Menu0.Detail == App.MainCarousel0)
			{
				await App.ProfilePage0.UserMenuImageTapped(Sender, Args);
			}
			else
			{
				await App.ProfilePage1.UserMenuImageTapped(Sender, Args);
			}
		}
		//----------------------------------------------------------------------------------------
		async void TextImageTapped(object Sender, System.EventArgs Args)
		{
			Image image = (Image)Sender;
			var Parent1 = image.Parent;
			Note Note0 = (Note)Parent1.BindingContext;

			AppLib.HapticLight();

			if (string.IsNullOrEmpty(Note0.UserId))
			{
				return;
			}
			// The placeholder is cleared so the editor does not open with it as text.
			if (Text.Text == "Add description")
			{
				Text.Text = "";
			}
			AppLib.PushBack("o");
			string[] Return = await Menu.GoEditModal(Note0.ChatId, Text.Text, "");
			// Only a non-empty first result is applied; a null or empty result leaves the Note
			// unchanged.
			if (Return != null && Return.Length > 0 && Return[0] != null && Return[0] != "")
			{
				Text.Text = Return[0];
				Note0.Text = Return[0];
				if (Text.Text == "")
				{
					Text.Text = "Add description";
				}
	
				// Any "#" in the new text triggers the hashtag prompt.
				if (Text.Text.IndexOf("#") != -1)
				{
					HashtagAlert(Note0);
				}
				if (!string.IsNullOrEmpty(Note0.ChatId))
				{
					// Single quotes in ChatId are doubled inside the condition text, and the
					// comment is URL-encoded before LiveLib.Set stores it.
					await LiveLib.Set("Chat", "Chat_Id='" + Note0.ChatId.Replace("'", "''") + "'", "Comment|nstring|" + WebUtility.UrlEncode(Return[0]));
				}
			}
		}
		//----------------------------------------------------------------------------------------
		async void HashtagAlert(Note Note0)
		{
			// When the user accepts the prompt, the hashtag picker opens for the same note.
			if (await LiveLib.DisplayAlert("Please select public hashtags rather than including them in the description.", "Go to hashtags"))
			{
				HashImageTapped1(Note0);
			}
		}
		//----------------------------------------------------------------------------------------
		void HashImageTapped(Image image)
		{
			var Parent1 = image.Parent;
			Note Note0 = (Note)Parent1.BindingContext;

			AppLib.HapticLight();

			HashImageTapped1(Note0);
		}
		//----------------------------------------------------------------------------------------
		async void HashImageTapped1(Note Note0)
		{
			if (string.IsNullOrEmpty(Note0.UserId))
			{
				return;
			}
			AppLib.PushBack("o");
			// The picker starts from the note's current ids. A null result or a null first element
			// means nothing changes.
			string[] Return = await Menu.GoPlaceModal(Note0.HashId);
			if (Return != null && Return.Length > 0 && Return[0] != null)
			{
				if (!string.IsNullOrEmpty(Return[0]))
				{
					// Ids and names come back as "|"-separated lists that match by index; an empty
					// string clears both.
					Note0.HashId = Return[0].Split(new string[] { "|" }, StringSplitOptions.None);
					Note0.HashName = Return[1].Split(new string[] { "|" }, StringSplitOptions.None);
				}
				else
				{
					Note0.HashId = new string[] { };
					Note0.HashName = new string[] { };
				}
				// The labels are redrawn before the server call, so the cell shows the new tags
				// without waiting for it.
				HashLabelAdd(Note0);
				if (!string.IsNullOrEmpty(Note0.ChatId))
				{
					// The server update passes LiveLib.Guest0's hash lists, not the arrays just
					// stored on the note.
					await LiveLib.ChatHashAdd(Note0.ChatId, LiveLib.Guest0.HashId, LiveLib.Guest0.HashName);
				}
			}
		}
	}
}
