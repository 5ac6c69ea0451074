using System.Linq;
using Xamarin.Forms;

namespace fenviTix
{
	/// <summary>
	/// A streamer's page, opened from the streamer's picture in the player: the picture, the
	/// nickname and the viewer count, and a button back into the stream.
	/// </summary>
	public class OtherUserPage : ContentPage
	{
		readonly string _streamerId;
		readonly Image streamerImage = new Image { HeightRequest = 160 };
		readonly Label lblNickname = new Label { HorizontalOptions = LayoutOptions.Center };
		readonly Label lblViewers = new Label { HorizontalOptions = LayoutOptions.Center };

		public OtherUserPage (string streamerId, string conversationId, string url)
		{
			_streamerId = streamerId;
			var watchButton = new Button { Text = "İzle", TextColor = Color.White, BackgroundColor = Color.FromHex (UIConfig.Green) };
			watchButton.Clicked += (sender, e) => DependencyService.Get<IViewVideoPage> ().StartNativeViewVideo (url, conversationId, streamerId);
			Content = new StackLayout { Padding = 16, Children = { streamerImage, lblNickname, lblViewers, watchButton } };
		}

		protected override async void OnAppearing ()
		{
			base.OnAppearing ();
			var streamer = (await App.Bridge.GetStreamerList ())?.FirstOrDefault (u => u.id == _streamerId);
			if (streamer == null)
				return;
			Title = lblNickname.Text = streamer.nickName;
			lblViewers.Text = "İzleyiciler: " + streamer.streamViewers;
			streamerImage.Source = streamer.hasProfilePic
				? (ImageSource) new UriImageSource { Uri = new System.Uri (CoreConfig.directURL + "/GetImage/User/" + streamer.id + "/profileImage/0/500/500/"), CachingEnabled = false }
				: "noStreamerImage.jpg";
		}
	}
}
