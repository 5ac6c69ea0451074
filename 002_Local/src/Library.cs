/*
 * Builds a modal input dialog, handles photo and video capture, resizing and upload to Amazon S3,
 * and runs in-app purchases of hearts. Input.InputBox pushes a page and hands back a task that
 * completes only when OK passes validation or Cancel is pressed; Purchase reuses it as a
 * picker-only dialog before billing. Media keeps its streams and last chosen file in static
 * fields, so the order is PickPhoto, TakePhoto or TakeVideo, then FileGet, then UploadFileAll.
 * FileGet1 builds a file name from the image size, and FileWidthHeight reads that size back out of
 * the name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.InAppBilling;
using Plugin.InAppBilling.Abstractions;
using Plugin.Media;
using Plugin.Media.Abstractions;
using static Lib.Lib;
using static Lib.MyMiscCrypto;
using static Local.AppLib;
using static Local.Constants;

namespace Local
{
	public class Input
	{
		/// <summary>
		/// Holds the array from the most recent InputBoxNative call; it is set to null first, so it
		/// stays null until that dialog closes.
		/// </summary>
		static string[] Return;
		public static async void InputBoxNative(INavigation Navigation, string Title,
			string Placeholder0, string Text0, bool Required0,
			string Placeholder1, string Text1, bool Required1,
			string Placeholder2, string Text2, bool Required2,
			string PickerTitle, int PickerIndex, bool Required3, List<string> PickerList, Color Color)
		{
			Return = null;
			Return = await InputBox(Navigation, Title, "", Placeholder0, Text0, Required0,
				Placeholder1, Text1, Required1,
				Placeholder2, Text2, Required2,
				PickerTitle, PickerIndex, Required3, PickerList, Color);
			// Runs only after the dialog has been closed by OK or Cancel, because the await above
			// finishes only then.
			Menu.GoBack();
		}

		public static Task<string[]> InputBox(INavigation Navigation, string Title, string Subtitle,
			string Placeholder0, string Text0, bool Required0,
			string Placeholder1, string Text1, bool Required1,
			string Placeholder2, string Text2, bool Required2,
			string PickerTitle, int PickerIndex, bool Required3, List<string> PickerList, Color Color)
		{
			// Slots 0 to 2 take the three entry texts and slot 3 the picker index as a string;
			// Cancel sets all four to null.
			string[] Result = new string[4];
			PickerB Picker0 = null;
			TaskCompletionSource<string[]> Tcs0 = new TaskCompletionSource<string[]>();

			Xamarin.Forms.Image ImageClose = new Xamarin.Forms.Image
			{
				BackgroundColor = AppLib.ColorGet(),
				HorizontalOptions = LayoutOptions.Center,
				HeightRequest = 40,
				WidthRequest = 40,
				Margin = new Thickness(0, 2, 0, 2)
			};

			Label lblTitle = new Label
			{
				Text = Title,
				FontSize = 18,
				HorizontalOptions = LayoutOptions.Center,
				TextColor = Color.FromHex("000000"),
				HeightRequest = 25,
				Margin = new Thickness(0, 0, 0, 0)
			};

			BoxView boxViewX = new BoxView
			{
				BackgroundColor = Color.FromHex("#e0e0e0"),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.End,
				HeightRequest = 1,
				Margin = new Thickness(-30, 0, -30, 0)
			};

			Label lblSubtitle = new Label
			{
				Text = Subtitle,
				FontSize = 16,
				Margin = new Thickness(0, 10, 0, 0),
				TextColor = Color.FromHex("404040")
			};

			// All three entries are always created, even when hidden, so a hidden entry still
			// returns its starting text in the result.
			EntryB InputEntry0 = new EntryB()
			{
				Text = Text0,
				FontSize = 16,
				Placeholder = Placeholder0,
				Margin = new Thickness(0, 10, 0, 0)
			};

			EntryB InputEntry1 = new EntryB()
			{
				Text = Text1,
				FontSize = 16,
				Placeholder = Placeholder1,
				Margin = new Thickness(0, 10, 0, 0)
			};

			EntryB InputEntry2 = new EntryB()
			{
				Text = Text2,
				FontSize = 16,
				Placeholder = Placeholder2,
				Margin = new Thickness(0, 10, 0, 0)
			};

			Label MessageLabel = new Label
			{
				Text = "",
				FontSize = 16,
				HorizontalOptions = LayoutOptions.Center,
				TextColor = Color.FromHex("808080"),
				Margin = new Thickness(0, 0, 0, 0)
			};

			// An empty PickerTitle means no picker is created, and Result[3] stays null even after
			// OK.
			if (PickerTitle != "")
			{
				Picker0 = new PickerB { Title = PickerTitle, SelectedIndex = PickerIndex, Margin = new Thickness(0, 10, 0, 0) };
				Picker0.ItemsSource = PickerList;
			}

			Button ButtonOkay = new Button
			{
				Text = "OK",
				TextColor = Color.FromHex("ffffff"),
				BackgroundColor = Color,
				HeightRequest = 50,
				FontSize = 16,
				Margin = new Thickness(0, 50, 0, 0),
				CornerRadius = 0
			};

			// Required fields are checked in order, and the first empty one shows "Missing" plus
			// its placeholder and keeps the dialog open.
			ButtonOkay.Clicked += async (object s, EventArgs e) =>
			{
				if (Required0 && InputEntry0.Text == "")
				{
					MessageLabel.Text = "Missing " + Placeholder0;
					return;
				}
				if (Required1 && InputEntry1.Text == "")
				{
					MessageLabel.Text = "Missing " + Placeholder1;
					return;
				}
				if (Required2 && InputEntry2.Text == "")
				{
					MessageLabel.Text = "Missing " + Placeholder2;
					return;
				}
				if (Required3 && Picker0.SelectedIndex == -1)
				{
					MessageLabel.Text = "Missing " + PickerTitle;
					return;
				}
				Result[0] = InputEntry0.Text;
				Result[1] = InputEntry1.Text;
				Result[2] = InputEntry2.Text;
				if (PickerTitle != "")
				{
					Result[3] = Picker0.SelectedIndex.ToString();
				}
				// The modal is popped before the task completes, so the awaiting caller resumes
				// only after the page is gone.
				await Navigation.PopModalAsync();
				// TrySetResult ignores any second completion, so a second tap after the first
				// result is harmless.
				Tcs0.TrySetResult(Result);
			};

			Button ButtonCancel = new Button
			{
				Text = "Cancel",
				TextColor = Color.FromHex("#a0a0a0"),
				BackgroundColor = Color.Transparent,
				HeightRequest = 50,
				FontSize = 16,
				Margin = new Thickness(0, 15, 0, 15)
			};

			ButtonCancel.Clicked += async (object s, EventArgs e) =>
			{
				Result[0] = null;
				Result[1] = null;
				Result[2] = null;
				Result[3] = null;
				await Navigation.PopModalAsync();
				Tcs0.TrySetResult(Result);
			};

			StackLayout stackButton = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Vertical,
				Children = { ButtonOkay, ButtonCancel }
			};

			StackLayout StackInput = new StackLayout
			{
				Margin = new Thickness(30, 5, 30, 0),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Vertical,
				Children = {
					ImageClose,
					lblTitle,
					boxViewX,
					lblSubtitle
				}
			};

			// A field is shown, with a thin line under it, only when its placeholder is not empty.
			if (Placeholder0 != "")
			{
				StackInput.Children.Add(InputEntry0);
				StackInput.Children.Add(new BoxView
				{
					BackgroundColor = Color.FromHex("#e0e0e0"),
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.End,
					HeightRequest = 1,
				});
			}
			if (Placeholder1 != "")
			{
				StackInput.Children.Add(InputEntry1);
				StackInput.Children.Add(new BoxView
				{
					BackgroundColor = Color.FromHex("#e0e0e0"),
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.End,
					HeightRequest = 1,
				});
			}
			if (Placeholder2 != "")
			{
				StackInput.Children.Add(InputEntry2);
				StackInput.Children.Add(new BoxView
				{
					BackgroundColor = Color.FromHex("#e0e0e0"),
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.End,
					HeightRequest = 1,
				});
			}
			if (PickerTitle != "")
			{
				StackInput.Children.Add(Picker0);
				StackInput.Children.Add(new BoxView
				{
					BackgroundColor = Color.FromHex("#e0e0e0"),
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.End,
					HeightRequest = 1,
				});
			}

			StackInput.Children.Add(stackButton);
			StackInput.Children.Add(MessageLabel);

			ContentPage local0 = new ContentPage
			{
				Padding = new Thickness(0, App.Top, 0, 0),
				Content = StackInput
			};

			// The push is not awaited, so the method returns the pending task at once and the
			// focus call runs right after the push starts.
			Navigation.PushModalAsync(local0);
			InputEntry0.Focus();

			return Tcs0.Task;
		}
	}

	 class JavaScriptSerializer
	{
		public JavaScriptSerializer() { }
	}

	class Media
	{
		HttpClient Client;
		public static MediaFile MediaFile0;
		public static Stream MediaStreamLarge;
		public static Stream MediaStreamSmall;
		/// <summary>
		/// The client caps responses at 256000 bytes.
		/// </summary>
		public Media()
		{
			Client = new HttpClient();
			Client.MaxResponseContentBufferSize = 256000;
		}

		/// <summary>
		/// Rewinds the stream and keeps reading, because Read may return fewer bytes than asked,
		/// until the buffer holds the whole stream.
		/// </summary>
		public static byte[] ToByteArray(Stream stream)
		{
			stream.Position = 0;
			var buffer = new byte[stream.Length];
			for (var totalBytesCopied = 0; totalBytesCopied < stream.Length;)
				totalBytesCopied += stream.Read(buffer, totalBytesCopied,
					Convert.ToInt32(stream.Length) - totalBytesCopied);
			return buffer;
		}

		/// <summary>
		/// Calls FileGet1 up to ten times and stops on the first try whose large stream is
		/// non-empty and, when SizeSmall is not zero, whose small stream is non-empty too. It
		/// returns the name from the last try, which is "" if that try threw.
		/// </summary>
		public static string FileGet(MediaFile ImageMediaFile, double SizeLarge, double SizeSmall)
		{
			string s = "";

			for (int i = 0; i < 10; i++)
			{
				s = FileGet1(ImageMediaFile, SizeLarge, SizeSmall);
				if (MediaStreamLarge != null && MediaStreamLarge.Length != 0 &&
					(SizeSmall == 0 || MediaStreamSmall != null && MediaStreamSmall.Length != 0))
					break;
			}

			return s;
		}

		public static string FileGet1(MediaFile ImageMediaFile, double SizeLarge, double SizeSmall)
		{
			string s = "";
			double h = 0, w = 0, hL = 0, wL = 0, h2 = 0, w2 = 0;
			// The extension comes from the static MediaFile0, so a pick or take call has to run
			// first. The placeholders Width and Height are filled in after resizing.
			s = CreateKey1(16) + "_Width_Height_Large" + Path.GetExtension(MediaFile0.Path);
			byte[] resizedData = null;

			try
			{
				// A SizeLarge of zero keeps the rotated original as the large stream without
				// resizing.
				if (SizeLarge != 0)
				{
					Stream st = ImageMediaFile.GetStreamWithImageRotatedForExternalStorage();
					st.Position = 0;
					resizedData = DependencyService.Get<Interface0>().ResizeImage(
						ref w, ref h,
						ImageMediaFile.Path,
						Media.ToByteArray(st),
						SizeLarge, 0,
						"1"
						);
					MediaStreamLarge = new MemoryStream(resizedData);
				}
				else
				{
					MediaStreamLarge = (ImageMediaFile.GetStreamWithImageRotatedForExternalStorage());
				}

				// When SizeLarge is zero, the second resize still runs, only to get w2 and h2 for
				// the name. Its data is dropped unless SizeSmall is not zero.
				if (SizeSmall != 0 || SizeLarge == 0)
				{
					MediaStreamLarge.Position = 0;
					resizedData = DependencyService.Get<Interface0>().ResizeImage(
						ref w2, ref h2,
						ImageMediaFile.Path,
						Media.ToByteArray(MediaStreamLarge),
						SizeSmall, 0,
						"0"
						);
				}
				if (SizeSmall != 0)
				{
					MediaStreamSmall = new MemoryStream(resizedData);
				}
				else
				{
					MediaStreamSmall = null;
				}
			}
			catch (Exception)
			{
				// Any failure clears both streams, so FileGet sees a failed try and tries again.
				MediaStreamLarge = null;
				MediaStreamSmall = null;
				return "";
			}
			// Set Width & Height values
			if (SizeLarge != 0)
			{
				hL = h;
				wL = w;
			}
			else
			{
				hL = h2;
				wL = w2;
			}
			s = s.Replace("Width", wL.ToString());
			s = s.Replace("Height", hL.ToString());
			return s;
		}

		public static bool FileWidthHeight(ref double Width, ref double Height, string Filename, int Beg)
		{
			Width = 0;
			Height = 0;
			string w = StrGet(Filename, "_", "_", Beg);
			if (w != null)
			{
				Width = Convert.ToDouble(w);
			}
			w = StrGet(Filename, "_", "_", Beg + 1);
			if (w != null)
			{
				Height = Convert.ToDouble(w);
			}
			return Width != 0 && Height != 0;
		}

		public async Task<MediaFile> PickPhoto()
		{
			try
			{
				// If Initialize throws, the user is asked to allow photo access and the method
				// returns null.
				await CrossMedia.Current.Initialize();
			}
			catch
			{
				await App.MainPage0.DisplayAlert("", "Please allow photo access for Lanberix in your phone Settings", "OK");
				return null;
			}

			// On a device that cannot pick photos, it returns null with no alert.
			if (!CrossMedia.Current.IsPickPhotoSupported)
			{
				return null;
			}

			try
			{
				// The chosen file is also kept in MediaFile0 for FileGet1, and a null result means
				// nothing was picked.
				MediaFile0 = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions()
				{
					PhotoSize = PhotoSize.Medium,
					RotateImage = true,
				});
			}
			catch
			{
				await App.MainPage0.DisplayAlert("", "Please allow photo access for Lanberix in your phone Settings", "OK");
				return null;
			}
			// Verify image was selected successfully before we try to access it.
			if (MediaFile0 == null)
			{
				return null;
			}
			return MediaFile0;
		}

		public async Task<MediaFile> TakePhoto()
		{
			// Unlike PickPhoto, Initialize is outside the try, so an error from it reaches the
			// caller.
			await CrossMedia.Current.Initialize();

			if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
			{
				return null;
			}

			try
			{
				// The photo gets a random 16-character name from CreateKey1 and is also saved to
				// the album.
				MediaFile0 = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
				{
					Directory = "Lanberix",
					Name = CreateKey1(16),
					PhotoSize = PhotoSize.Medium,
					SaveToAlbum = true,
					RotateImage = true
				});
			}
			catch
			{
				await App.MainPage0.DisplayAlert("", "Please allow camera access for Lanberix in your phone Settings", "OK");
				return null;
			}

			// Verify image was taken successfully before we try to access it.
			if (MediaFile0 == null)
			{
				return null;
			}
			return MediaFile0;
		}

		public async Task<MediaFile> TakeVideo()
		{
			await CrossMedia.Current.Initialize();

			if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakeVideoSupported)
			{
				return null;
			}

			try
			{
				// The video is kept in the same static MediaFile0 as photos, so it replaces any
				// earlier pick.
				MediaFile0 = await CrossMedia.Current.TakeVideoAsync(new StoreVideoOptions
				{
					Directory = "Lanberix",
					Name = CreateKey1(16),
					PhotoSize = PhotoSize.Medium,
					SaveToAlbum = true,
					RotateImage = true
				});
			}
			catch
			{
				await App.MainPage0.DisplayAlert("", "Please allow camera access for Lanberix in your phone Settings", "OK");
				return null;
			}

			if (MediaFile0 == null)
			{
				return null;
			}
			return MediaFile0;
		}

		public async Task<bool> UploadFileAll(string Folder, string Filename)
		{
			var result1 = true;
			var result2 = true;

			// A missing or empty stream is skipped and counts as a success, so the method is false
			// only when an upload that was tried fails.
			if (MediaStreamSmall != null && MediaStreamSmall.Length != 0)
			{
				// The small copy is stored under the same name with "_Large" changed to "_Small",
				// next to the large one.
				string small_filename = Filename.Replace("_Large", "_Small");
				// Both streams are rewound before upload because earlier reads leave them at the
				// end.
				MediaStreamSmall.Position = 0;
				result1 = await UploadFile(MediaStreamSmall, Folder, small_filename);
			}

			if (MediaStreamLarge != null && MediaStreamLarge.Length != 0)
			{
				MediaStreamLarge.Position = 0;
				result2 = await UploadFile(MediaStreamLarge, Folder, Filename);
			}

			return result1 & result2;
		}

		public async Task<bool> UploadFile(Stream ImageStream0, string Folder, string Filename)
		{
			int i;
			// Tries up to ten times; i stays under 10 only if some attempt returned true.
			for(i=0; i < 10; i += 1)
			{
				if (await UploadFile1(ImageStream0, Folder, Filename))
					break;
			}
			return i < 10;
		}

		public async Task<bool> UploadFile1(Stream ImageStream0, string Folder, string Filename)
		{
			bool result;
			try
			{
				// With no UrlS3 the client uses the USEast1 region; otherwise it uses that service
				// URL with path-style addressing.
				var s3Client = Constants.UrlS3 == null ? new Amazon.S3.AmazonS3Client(
					new Amazon.Runtime.BasicAWSCredentials(Constants.AwsKey, Constants.AwsPass), Amazon.RegionEndpoint.USEast1) : new Amazon.S3.AmazonS3Client(
					new Amazon.Runtime.BasicAWSCredentials(Constants.AwsKey, Constants.AwsPass), new Amazon.S3.AmazonS3Config { ServiceURL = Constants.UrlS3, ForcePathStyle = true });

				// The data is copied into a new MemoryStream at position zero, so every retry
				// uploads the whole content.
				var uploadStream = new MemoryStream(ToByteArray(ImageStream0));
				uploadStream.Position = 0;

				var fileTransferUtility = new Amazon.S3.Transfer.TransferUtility(s3Client);
				var fileTransferUtilityRequest = new Amazon.S3.Transfer.TransferUtilityUploadRequest
				{
					BucketName = "windowpane0",
					Key = Folder + "/" + Filename,
					InputStream = uploadStream,
				};
				await fileTransferUtility.UploadAsync(fileTransferUtilityRequest);

				// An upload counts as done only when HttpExist finds the object at UrlAws plus the
				// same key.
				if (HttpExist(UrlAws + "/" + Folder + "/" + Filename))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch (Exception)
			{
				// Any exception from building the client, the upload or the check returns false,
				// so UploadFile tries again.
				result = false;
			}
			return result;
		}

		public static Size GetImageSize(string fileName)
		{
			return Size.Zero;
		}
	}

	public class Purchase
	{
		/// <summary>
		/// Returns the number of hearts bought, or -1 on cancel, on an unknown choice, or when
		/// billing fails.
		/// </summary>
		public static async Task<int> PurchaseInput(Page Page0)
		{
			int Count = -1;
			string Payload = App.KeyMethod;
			string productID;

			string[] Result = new string[3];
			productID = "";
			List<string> ListNames = new List<string>();
			ListNames.Add("10 Hearts ($1)");
			ListNames.Add("100 Hearts ($9)");
			ListNames.Add("300 Hearts ($25)");
			// Only the picker is shown, because the three placeholders are empty. It starts with
			// nothing selected and is required, so OK needs a choice.
			Result = await Input.InputBox(Page0.Navigation, "Purchase Hearts", "", "", "", false, "", "", false, "", "", false, "Select the quantity",
				-1, true, ListNames, ColorGet());
			string ProductF;
			// Cancel leaves Result[3] null, so nothing is bought and Count stays -1.
			if (Result[3] != null && Result[3] != "")
			{
				double AmountTotal;
				// The picker index picks the row. For example, "1" is the second row: 100 hearts,
				// amount 9, product windowpane_heart_100_a.
				switch (Result[3])
				{
					case "0":
						AmountTotal = 1;
						Count = 10;
						ProductF = "0";
						productID = "windowpane_heart_10";
						break;
					case "1":
						AmountTotal = 9;
						Count = 100;
						ProductF = "1";
						productID = "windowpane_heart_100_a";
						break;
					case "2":
						AmountTotal = 25;
						Count = 300;
						ProductF = "2";
						productID = "windowpane_heart_300";
						break;
					// Returns at once and skips the PopBackChk step below.
					default:
						return -1;
				}

				if (await PurchaseItem(productID, Payload))
				{
					// The purchase is recorded only after billing reports success.
					await LiveLib.HeartBuy(App.UserId, App.UserName, ProductF, Count, AmountTotal);
				}
				else
				{
					Count = -1;
				}
			}
			// When PopBackChk returns "b", the modal on App.Menu0.Detail is popped and the menu
			// goes back.
			if (PopBackChk() == "b")
			{
				await App.Menu0.Detail.Navigation.PopModalAsync();
				Menu.GoBack();
			}
			return Count;
		}

		/// <summary>
		/// Returns true only for a purchase in the Purchased state; a failed connect, a null
		/// purchase, any other state or an exception all give false.
		/// </summary>
		public static async Task<bool> PurchaseItem(string ProductId, string Payload)
		{
			IInAppBilling Billing = CrossInAppBilling.Current;
			try
			{
				var connected = await Billing.ConnectAsync(ItemType.InAppPurchase);
				if (!connected)
				{
					return false;
				}

				InAppBillingPurchase Purchase = await Billing.PurchaseAsync(ProductId, ItemType.InAppPurchase, Payload);
				if (Purchase == null)
				{
					return false;
				}

				if (Purchase.State != PurchaseState.Purchased)
				{
					return false;
				}

				// On iOS it returns true without consuming the purchase.
				if (Device.RuntimePlatform == Device.iOS)
					return true;

				// On other platforms the purchase is consumed, so the same product can be bought
				// again; a null consume result counts as failure.
				var consumedPurchase = await CrossInAppBilling.Current.ConsumePurchaseAsync(Purchase.ProductId, Purchase.PurchaseToken);
				if (consumedPurchase == null)
				{
					return false;
				}

				return true;
			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				// The finally block disconnects billing on every path, including the early returns
				// and exceptions.
				await Billing.DisconnectAsync();
			}
		}
	}
}
