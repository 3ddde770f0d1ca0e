using System;
using System.Runtime.InteropServices;
using System.Text;

namespace AudioPlayWindows
{
    /// <summary>
    /// Plays one AudioModel's file through MCI (winmm's mciSendString), opened under the model's
    /// short path and alias. A non-zero MCI answer throws.
    /// </summary>
    public class AudioPlay : IDisposable
    {
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        private static extern int mciSendString(string command, StringBuilder returnString, int returnLength, IntPtr callback);

        private readonly AudioModel model;
        private bool opened;

        public AudioPlay(AudioModel model)
        {
            this.model = model;
        }

        public void Open()
        {
            Send(string.Format("open \"{0}\" type mpegvideo alias {1}", model.ShortPath, model.AliasMovie));
            opened = true;
        }

        /// <summary>
        /// Opens the file first when it is not open yet, and returns when playback has ended, so
        /// the player can be disposed straight after.
        /// </summary>
        public void Play()
        {
            if (!opened)
            {
                Open();
            }
            Send("play " + model.AliasMovie + " wait");
        }

        public void Dispose()
        {
            if (opened)
            {
                opened = false;
                Send("close " + model.AliasMovie);
            }
        }

        private static void Send(string command)
        {
            int error = mciSendString(command, null, 0, IntPtr.Zero);
            if (error != 0)
            {
                throw new InvalidOperationException("MCI error " + error + ": " + command);
            }
        }
    }
}
