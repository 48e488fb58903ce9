/*
 * Abstraction through which a selected item's URL is handed to playback.
 */
namespace TDPC
{
    public interface IAudioPlayer
    {
        void Play(string audioUrl);
    }
}
