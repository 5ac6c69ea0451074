/*
 * Declares starting a native video viewer from a URL, conversation and streamer id.
 */
namespace fenviTix
{
    public interface IViewVideoPage
    {
        void StartNativeViewVideo(string videoURL, string conversation, string streamerId);
    }
}
