// The phone stand-in: `dotnet run --project stubs/Device -- <app>` (fenviTix or Local) starts the
// app's launcher activity as a phone would, then prints the screen and takes the user's actions:
//   tap <target> | type <target> <text> | enter <target> | pull <target> | scroll <list> | menu | back
//   hold <target> (a long press) | swipe <target> <up|down|left|right>
//   photo <file> (the picture the camera or gallery hands over next) | wait <seconds> | quit
// A target is a name, "list#row", "list#row/<target in that row>" or a text on screen; with a
// dialog open, tap answers it with the button named and type answers a prompt: type <button> <text>.
using Android.App;
using Android.OS;
using Device;

if (args.Length == 0 || !Apps.Names.Contains (args [0])) {
	Console.WriteLine ("usage: dotnet run --project stubs/Device -- <" + string.Join ("|", Apps.Names) + ">");
	return 1;
}
Apps.Configure (args [0]);
Looper.PrepareMainLooper ();
Apps.Launch (args [0]);

var input = new System.Collections.Concurrent.BlockingCollection<string> ();
new Thread (() => { string line; while ((line = Console.ReadLine ()) != null) input.Add (line); input.CompleteAdding (); }) { IsBackground = true }.Start ();

while (true) {
	Settle (TimeSpan.FromMilliseconds (600));
	Console.WriteLine (Screen.Describe ());
	Console.Write ("> ");
	string line = null;
	while (!input.IsCompleted && !input.TryTake (out line, 50))
		Settle (TimeSpan.FromMilliseconds (50));
	if (line == null || line.Trim () == "quit")
		return 0;
	var words = line.Trim ().Split (' ', 2);
	var rest = words.Length > 1 ? words [1] : "";
	if (words [0] == "wait") {
		Settle (TimeSpan.FromSeconds (double.Parse (rest)));
		continue;
	}
	// The user's input reaches the app as a message on its UI loop, as touches do.
	new Handler ().Post (() => {
		try {
			Run (words [0], rest);
		} catch (ArgumentException e) {
			Console.WriteLine ("! " + e.Message);
		}
	});
	if (words [0] == "hold")
		Settle (TimeSpan.FromSeconds (2.5));   // the finger stays down
}

void Run (string command, string rest)
{
	switch (command) {
	case "tap": Screen.Tap (rest); break;
	case "type": var t = rest.Split (' ', 2); Screen.Type (t [0], t.Length > 1 ? t [1] : ""); break;
	case "enter": Screen.Enter (rest); break;
	case "pull": Screen.Pull (rest); break;
	case "scroll": Screen.Scroll (rest); break;
	case "hold": Screen.Hold (rest); break;
	case "swipe": var w = rest.Split (' ', 2); Screen.Swipe (w [0], w.Length > 1 ? w [1] : ""); break;
	case "menu": Screen.Menu (); break;
	case "back": Screen.Back (); break;
	case "photo": Apps.SetPhoneData ("photo", Path.GetFullPath (rest)); break;
	case "": break;
	default: throw new ArgumentException ("unknown command " + command);
	}
}

void Settle (TimeSpan time)
{
	try {
		Looper.MainLooper.RunFor (time);
	} catch (Exception e) {
		Console.WriteLine ("! app error: " + e);
	}
}
