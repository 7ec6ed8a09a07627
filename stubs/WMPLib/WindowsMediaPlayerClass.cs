// Stand-in for Windows Media Player's COM interop (WMPLib), a host program that is
// not rebuilt here. It holds only the members winMAIN calls, keeps the URL and whether
// it plays, and writes one line to standard output when play() or stop() changes that.
// It plays no sound.
using System;

namespace WMPLib
{
    public class WindowsMediaPlayerClass
    {
        private bool playing;

        public bool autoStart { get; set; }

        public int playCount { get; set; }

        public string URL { get; set; }

        public void play()
        {
            if (!this.playing)
            {
                this.playing = true;
                Console.WriteLine("WMPLib: play " + this.URL);
            }
        }

        public void stop()
        {
            if (this.playing)
            {
                this.playing = false;
                Console.WriteLine("WMPLib: stop " + this.URL);
            }
        }
    }
}
