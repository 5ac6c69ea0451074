/*
 * Holds a shared green color as a hex string.
 */
namespace fenviTix
{
	public class UIConfig
	{
        public static readonly string Green = "#00AFAE";

		public UIConfig()
		{
		}
	}
}
