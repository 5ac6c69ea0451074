using System;
using System.IO;
using Xamarin.Forms;

namespace Local
{
	/// <summary>
	/// First page of the main carousel. It stands for the phone's live stream screen, which opens
	/// natively, and shows the snapshot of that screen once one was taken.
	/// </summary>
	public class StreamPage : ContentPage
	{
		public void Snapshot(byte[] Jpeg)
		{
			Content = new Image { Aspect = Aspect.AspectFill, Source = ImageSource.FromStream(() => new MemoryStream(Jpeg)) };
		}
	}

	/// <summary>
	/// An empty page that the stream screen pushes over the Forms pages while it is in front.
	/// </summary>
	public class BlankPage : ContentPage
	{
	}

	/// <summary>
	/// First page of the profile carousel; the stream screen puts its snapshot in it.
	/// </summary>
	public class SnapshotPage : ContentPage
	{
	}

	/// <summary>
	/// The login page, or with SignupF the sign-up page. Once signed in (App.Login), the
	/// destination that asked for the login opens.
	/// </summary>
	public class LoginPage : ContentPage
	{
		public LoginPage(bool SignupF)
		{
			var User0 = new Entry { AutomationId = "User0", Placeholder = "Username" };
			var Password = new Entry { AutomationId = "Password", Placeholder = "Password", IsPassword = true };
			var Email = new Entry { AutomationId = "Email", Placeholder = "Email", Keyboard = Keyboard.Email, IsVisible = SignupF };
			var MessageLabel = new Label { TextColor = Color.FromHex("808080"), HorizontalOptions = LayoutOptions.Center };
			var LoginButton = new Button { Text = SignupF ? "Sign Up" : "Login", TextColor = Color.White, BackgroundColor = AppLib.ColorGet() };
			LoginButton.Clicked += async (s, e) =>
			{
				AppLib.HapticLight();
				MessageLabel.Text = await App.Login(User0.Text ?? "", Password.Text ?? "", SignupF ? Email.Text ?? "" : null);
				if (!App.LoginF) return;
				App.Menu0.Detail = App.MainCarousel0;
				Menu.GoF();
			};
			Content = new StackLayout
			{
				Padding = new Thickness(30, 60, 30, 0),
				Spacing = 15,
				Children = {
					new Label { Text = LoginButton.Text, FontSize = 18, HorizontalOptions = LayoutOptions.Center },
					User0, Password, Email, LoginButton, MessageLabel,
					Link(SignupF ? "Already have an account? Login" : "New here? Sign Up", () => App.Menu0.Detail = SignupF ? App.LoginPage0 : App.SignupPage0),
					Link("Close", Menu.GoClose)
				}
			};
		}

		public static Label Link(string Text, Action Tapped)
		{
			var Label0 = new Label { Text = Text, TextColor = Color.FromHex("808080"), HorizontalOptions = LayoutOptions.Center };
			Label0.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(Tapped) });
			return Label0;
		}
	}

	public class AboutPage : ContentPage
	{
		public AboutPage()
		{
			Content = new StackLayout
			{
				Padding = new Thickness(30, 60, 30, 0),
				Spacing = 15,
				Children = {
					new Label { Text = "Windowpane", FontSize = 22, HorizontalOptions = LayoutOptions.Center },
					new Label { Text = "Version " + App.Build, HorizontalOptions = LayoutOptions.Center },
					LoginPage.Link("Close", Menu.GoClose)
				}
			};
		}
	}
}
