using System;

namespace fenviTix
{
	/// <summary>
	/// Server addresses: the bridge that takes the app's calls, and the route for files.
	/// Each can be set through an environment variable.
	/// </summary>
	public static class CoreConfig
	{
		public static string bridgeURL = Environment.GetEnvironmentVariable ("FENVITIX_BRIDGE_URL") ?? "http://oneliveserver.example/Do/AppBridge";
		public static string directURL = Environment.GetEnvironmentVariable ("FENVITIX_DIRECT_URL") ?? "http://oneliveserver.example/Do";
	}
}
