// Working replacement of the fenviTix bridge server, on 127.0.0.1 (port: first argument, default 5080).
// Point the app at it with FENVITIX_BRIDGE_URL=http://127.0.0.1:5080/Do/AppBridge,
// FENVITIX_DIRECT_URL=http://127.0.0.1:5080/Do and MIXPANEL_URL=http://127.0.0.1:5080/track/?data=
var server = new FenviTixServer.BridgeServer (args.Length > 0 ? int.Parse (args [0]) : 5080);
Console.WriteLine ($"fenviTix server replacement on {server.Url}");
await Task.Delay (Timeout.Infinite);
