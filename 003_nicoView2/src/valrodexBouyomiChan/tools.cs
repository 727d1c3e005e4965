/*
 * Plays one sound file at a time through winmm MCI command strings under the fixed alias MySound.
 * PlaySounds stores the path in the static playingFile, opens and plays the file, and asks MCI to
 * notify a window when playback ends. StopSounds stops and closes the alias, then deletes the file
 * named in playingFile from disk. Because the alias and the path are shared static state, a second
 * PlaySounds before StopSounds reuses the same alias and replaces the stored path.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace valrodexBouyomiChan
{
    public class tools
    {
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        private static extern int mciSendString(
                    string command,
                    StringBuilder buffer,
                    int bufferSize,
                    IntPtr hwndCallback);

        //サウンドを鳴らす
        public static void PlaySounds(int volume, string soundfile ,IntPtr hwndCallback )
        {

            // Assigned before the checks, so an empty or missing path still overwrites the
            // previously stored one.
            playingFile = soundfile;

            if (String.IsNullOrEmpty(playingFile))
            {
                return;
            }

            if (!File.Exists(playingFile))
            {
                return;
            }

            string cmd;

            //MP3デコードし、Waveファイルとして保存して再生している間
            //別のファイルを読むとループしてしまうため、MP3ファイルを直接ロードして再生するようにした。

            cmd = string.Format("open \"{0}\" alias MySound", soundfile);

            mciSendString(cmd, null, 0, IntPtr.Zero);

            cmd = string.Format("setaudio MySound volume to {0}", volume);
            mciSendString(cmd, null, 0, IntPtr.Zero);

            // The notify flag makes MCI post MM_MCINOTIFY to hwndCallback when playback finishes.
            mciSendString("play MySound from 0 notify", null, 0, hwndCallback);

        }

        //サウンドを止める
        public static void StopSounds()
        {
            // Writes the current MCI mode to the console before stopping.
            Console.WriteLine(StatusSounds());
            mciSendString("stop MySound", null, 0, IntPtr.Zero);
            mciSendString("close MySound", null, 0, IntPtr.Zero);

            if (String.IsNullOrEmpty(playingFile))
            {
                return;
            }
            if (!File.Exists(playingFile))
            {
                return;
            }

            //mp3タイムアウトのため
            try
            {
                // Deletes the file that was played, not just the playback. A failed delete is
                // swallowed and leaves playingFile unchanged.
                File.Delete(playingFile);
                playingFile = "";
            }
            catch { }
        }
        //サウンドの再生状況を取得する
        public static string StatusSounds()
        {
            StringBuilder buf = new StringBuilder(32);
            // Fills a 32-character buffer with the mode text, such as playing or stopped.
            mciSendString("status MySound mode", buf, buf.Capacity, IntPtr.Zero);
            return buf.ToString();
        }

        /// <summary>
        /// The window message MCI posts for the notify request; MCI_NOTIFY_SUCCESSFUL is the wParam
        /// value meaning playback completed normally.
        /// </summary>
        public static int MM_MCINOTIFY = 0x03B9; //mciSendString で再生が終了した時に発生
        public static int MCI_NOTIFY_SUCCESSFUL = 1;

        public static string playingFile;

    }
}
