// Stand-in for DirectShow's FilgraphManager (QuartzTypeLib), the Windows COM filter graph
// that renders audio: it renders nothing and writes what it plays on standard output.
using System;

namespace QuartzTypeLib
{
    public class FilgraphManager
    {
        private string file_;
        private bool playing_;

        public void RenderFile(string file)
        {
            // Any string is kept unchecked here; the real RenderFile fails on a file it cannot
            // render.
            file_ = file;
        }

        public void Run()
        {
            playing_ = true;
            Console.WriteLine("Playing " + file_);
        }

        public void Stop()
        {
            if (playing_)
                Console.WriteLine("Stopped " + file_);
            playing_ = false;
        }
    }
}
