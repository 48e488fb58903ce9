using System.Windows.Forms;
using QuartzTypeLib;

namespace TDPC
{
    public class AudioPlayer : IAudioPlayer
    {
        private FilgraphManager manager_;

        public AudioPlayer()
        {
            manager_ = new FilgraphManager();
        }

        void IAudioPlayer.Play(string audioUrl)
        {
            // Stops the previous graph before it is replaced, so starting a new item ends playback
            // of the old one.
            manager_.Stop();
            // Manager always fails to RenderFile when called the second time
            // without a new FilgraphManager() call
            manager_ = new FilgraphManager(); 
            manager_.RenderFile(audioUrl);
            manager_.Run();
        }
    }
}
