// Working replacement of the Local app's chat service and file store, on 127.0.0.1 (port: first
// argument, default 5090; a SQLite file to keep the data in: second argument, default memory).
// Point the app at it with LOCAL_URL_REST1=http://127.0.0.1:5090/live_server_0,
// LOCAL_URL_AWS=http://127.0.0.1:5090/windowpane0 and LOCAL_URL_S3=http://127.0.0.1:5090
var server = new LocalServer.ChatService (args.Length > 0 ? int.Parse (args [0]) : 5090, args.Length > 1 ? args [1] : null);
server.Log = Console.Out;
Console.WriteLine ($"Local chat service replacement on {server.UrlRest1}/liveservice.asmx, files on {server.Url}");
await Task.Delay (Timeout.Infinite);
