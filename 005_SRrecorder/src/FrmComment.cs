/*
 * Plays a recorded video beside the chat log of the same broadcast, revealing each chat as
 * playback reaches it. The constructor filters the chats once into _chats, loads the video and
 * starts a timer. Each tick adds the scroll bar's lag to the player position and scales it to the
 * hundredths of a second used for a chat's offset from the broadcast start. The grid's row count
 * is then set to the number of chats before that point. The grid runs in virtual mode, so rows
 * hold no data and CellValueNeeded reads every cell from _chats by row index.
 */
using valrodexPlugin2;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WMPLib;
using System.Text.RegularExpressions;
using GartaRex;

namespace SRrecorder
{
    public partial class FrmComment : Form
    {
        private chat[] _chats;
        private string path;
        private double 経過時間;
        // The last chat shown; -1 while none is, so the first chat to qualify is a change too.
        int savindex = -1;

        public FrmComment(chat[] chats, string moviepath)
        {
            // Creates the player, grid, scroll bar and timer, so it must run before any of them is
            // touched below.
            InitializeComponent();
            _chats = filterchat(chats);
            path = moviepath;
            axWindowsMediaPlayer1.URL = path;
            vpostimer.Enabled = true;
            // Setting the value raises ValueChanged, which replaces the label's placeholder text
            // with 40.
            ラグ調整.Value = 40;
        }

        /// <summary>
        /// Drops chats whose message is only digits and chats with an empty UserId. Of adjacent
        /// chats with the same Vpos and message, only the first is kept: keys "100a","100a","100b"
        /// keep two, but "100a","100b","100a" keep all three.
        /// </summary>
        private chat[] filterchat(chat[] chats)
        {
            string lastKey = "";
            List<chat> result = new List<GartaRex.chat>();
            Regex numberRegex = new Regex(@"^\d+$");
            foreach (var c in chats)
            {
                if (numberRegex.IsMatch(c.Message))
                {
                    continue;
                }
                if (c.UserId.Length != 0)
                {
                    var key = c.Vpos.ToString() + c.Message;
                    if (lastKey != key)
                    {

                        result.Add(c);
                        lastKey = key;
                    }
                }
            }
            return result.ToArray();
        }

        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            chat c = _chats[e.RowIndex];

            switch (dataGridView1.Columns[e.ColumnIndex].Name)
            {
                case "Column_vpos":
                    // Offset from the broadcast start in hundredths of a second, the same scale
                    // the timer compares against.
                    var vpos = (c.Date.DateTimeToUnixTime() - c.cast.start_time) * 100;
                    e.Value = vpos.VposToTimeString();
                    break;
                case "Column_name":
                    if (c.userinfo != null)
                    {
                        e.Value = c.userinfo.CharaName;
                    }else
                    {
                        e.Value = c.NickName;
                    }
                    break;
                case "Column_comment":
                    e.Value = c.Message;
                    break;
            }

        }

        private void vpostimer_Tick(object sender, EventArgs e)
        {
            if ( axWindowsMediaPlayer1.playState != WMPPlayState.wmppsPlaying)
            {
                return;
            }
            // Example: position 12.5 s with lag 40 gives (12.5 + 40) * 100 = 5250, so a chat
            // posted 50 s after the start (5000) qualifies.
            経過時間 = (axWindowsMediaPlayer1.Ctlcontrols.currentPosition + ラグ調整.Value) * 100;
            int lastIndex = -1;
            // lastIndex ends as the last chat before that point, so _chats is taken to be in time
            // order.
            for ( int i = 0; i < _chats.Length;i++)
            {
                if ((_chats[i].Date.DateTimeToUnixTime() - _chats[i].cast.start_time) * 100 < 経過時間)
                {
                    lastIndex = i;
                }
            }

            if (savindex == lastIndex)
            {
                return;
            }


            savindex = lastIndex;
            // Rows 0 to lastIndex exist afterwards, and the scroll keeps the newest of them in
            // view.
            dataGridView1.RowCount = lastIndex+1;
            dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.RowCount - 1;

        }

        private void ラグ調整_ValueChanged(object sender, EventArgs e)
        {
            ラグ時間表示.Text = ラグ調整.Value.ToString();
        }
    }
}
