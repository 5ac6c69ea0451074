using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Android.OS;
using Local;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using Menu = Local.Menu;

// Local's Forms code in this process, on the headless Forms platform, its pages made by its App.
public class LocalFormsTests
{
	static bool started;

	// Local started in this process from its launcher activity, as the phone starts it; its server
	// calls go nowhere.
	static void Start ()
	{
		Looper.PrepareMainLooper ();
		if (started)
			return;
		started = true;
		Environment.SetEnvironmentVariable ("PHONE_HOME", Path.Combine (Path.GetTempPath (), "phone-" + Guid.NewGuid ().ToString ("N")));
		Constants.UrlRest = "http://127.0.0.1:9/liveservice.asmx";   // nothing answers there
		Device.Apps.Launch ("Local");
		RunUntil (() => App.Menu0 != null && Android.App.Phone.Top is Local.Droid.Stream);
		DependencyService.Get<Interface0> ().GoXamarin ();          // back to the Forms pages
		RunUntil (() => Device.Screen.FormsOnTop);
	}

	static void RunUntil (Func<bool> done) => Assert.True (Looper.MainLooper.RunUntil (done, TimeSpan.FromSeconds (10)), "timed out");

	[Fact]
	public void EditPage_refuses_a_text_with_an_emoji ()
	{
		Start ();
		var result = Menu.GoEditModal1 ("", "", "s");
		RunUntil (() => HeadlessPlatform.CurrentPage is EditPage);
		((EditPage) HeadlessPlatform.CurrentPage).FindByName<Editor> ("Editor").Text = "Live now \U0001F600";
		Device.Screen.Tap ("SendLabel");
		RunUntil (() => HeadlessPlatform.Dialogs.Count > 0);
		Assert.Contains ("emoji", HeadlessPlatform.Dialogs [0].Title + HeadlessPlatform.Dialogs [0].Message);
		HeadlessPlatform.Dialogs [0].Answer (HeadlessPlatform.Dialogs [0].Buttons.Last ());
		Looper.MainLooper.RunFor (TimeSpan.FromMilliseconds (100));
		Assert.False (result.IsCompleted);
		App.Menu0.Detail.Navigation.PopModalAsync ();
	}

	[Fact]
	public void RestService_Get_reads_the_string_array_of_an_asmx_reply ()
	{
		var listener = new HttpListener ();
		var url = $"http://127.0.0.1:{PhoneHelper.FreePort ()}/";
		listener.Prefixes.Add (url);
		listener.Start ();
		string asked = null;
		_ = Task.Run (async () => {
			var context = await listener.GetContextAsync ();
			asked = context.Request.Url.PathAndQuery;
			var body = Encoding.UTF8.GetBytes ("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<ArrayOfString xmlns=\"http://tempuri.org/\">\n  <string>True</string>\n  <string>a [c]&lt;b&gt;</string>\n  <string />\n</ArrayOfString>");
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.OutputStream.Write (body);
			context.Response.Close ();
		});

		var items = new RestService.RestService (url + "liveservice.asmx").Get ("AppServiceLiveUserChk", "UserId=u1").Result;
		listener.Close ();

		Assert.Equal (new [] { "True", "a [c]<b>", "" }, items);
		Assert.Equal ("/liveservice.asmx/AppServiceLiveUserChk?UserId=u1&KeyService=" + Constants.KeyService, asked);
	}

	[Fact]
	public void Menu_GoBack_follows_the_back_stack ()
	{
		Start ();
		AppLib.PopBackAll ();
		App.Menu0.Detail.Navigation.PushModalAsync (new ContentPage ());
		AppLib.PushBack ("n");
		AppLib.PushBack ("m");
		Menu.GoBack ();                       // "m": close the pages, open the menu, forget the rest
		RunUntil (() => App.Menu0.Detail.Navigation.ModalStack.Count == 0);
		Assert.True (App.Menu0.IsPresented);
		Assert.Equal (-1, AppLib.PushBackI);

		App.DelayF = true;
		AppLib.PushBack ("n");
		Menu.GoBack ();                       // "n": the notes tab
		RunUntil (() => App.MainCarousel0.CurrentPage == App.NotePage0);

		App.Menu0.Detail.Navigation.PushModalAsync (new ContentPage ());
		AppLib.PushBack ("q");
		Menu.GoBack ();                       // "q": close the page, back to the stream screen
		RunUntil (() => Android.App.Phone.Top is Local.Droid.Stream);
		Assert.Empty (App.Menu0.Detail.Navigation.ModalStack);
		DependencyService.Get<Interface0> ().GoXamarin ();
		RunUntil (() => Device.Screen.FormsOnTop);
	}
}
