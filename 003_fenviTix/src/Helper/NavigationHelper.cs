/*
 * Static relay: Navigation passes a streamer id, conversation id and URL to every OnNavigation
 * subscriber, and does nothing when there are none.
 */
namespace fenviTix.Helper
{
    public static class NavigationHelper
    {
        public delegate void NavigationHandler(string streamerId, string conversationId, string url);
        public static event NavigationHandler OnNavigation;

        public static void Navigation (string streamerId, string conversationId, string url)
        {
            if (OnNavigation != null) OnNavigation(streamerId, conversationId, url);
        }
    }
}
