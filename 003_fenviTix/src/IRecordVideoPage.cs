/*
 * Declares one parameterless call that starts a native activity for recording.
 */
namespace fenviTix
{
    public interface IRecordVideoPage
    {
        void StartNativeActivity();
    }
}
