/*
 * Event handlers for a settings form. They edit keyboard shortcuts held as text in a ListView,
 * pick folders and files into path text boxes, and enable or disable controls that depend on a
 * checkbox. They also keep backup checkboxes mutually exclusive, change a chat grid row's font and
 * test-play an alarm sound. In the shortcut list, columns 2–4 hold "✔" or empty for Ctrl, Shift
 * and Alt, column 5 holds the key text or "None", column 6 "True" marks a row that cannot be
 * edited here, and column 7 is set to "true" once a row is changed. Several notices compare a
 * checkbox with the saved value in _setting, so they appear only when a setting is newly switched
 * on.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using GartaRex;
using valrodexPlugin2;
using System.Linq;

namespace nicoView2
{
    public partial class SettingColor : Form
    {
        /// <summary>
        /// Opens the shortcut editor for the selected row, prefilled from the row's columns. OK
        /// writes a validated binding back to the row, Ignore clears the binding, and Cancel leaves
        /// the row as it was.
        /// </summary>
        private void shortcutlist_DoubleClick(object sender, EventArgs e)
        {
            
            // Only the first selected item is edited; with nothing selected the handler does
            // nothing.
            if (shortcutlist.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem li = shortcutlist.SelectedItems[0];
            // Rows flagged "True" in column 6 are refused with a message before any dialog opens.
            if (li.SubItems[6].Text == "True")
            {
                _host.ShowFaitalMessage("プラグイン・外部ツールは本体から設定できません");
                return;
            }

            using shortcutSetting setSC = new shortcutSetting();
            if (li.SubItems[2].Text == "✔") setSC.cb_ctrl.Checked = true;
            else setSC.cb_ctrl.Checked = false;
            if (li.SubItems[3].Text == "✔") setSC.cb_shift.Checked = true;
            else setSC.cb_shift.Checked = false;
            if (li.SubItems[4].Text == "✔") setSC.cb_alt.Checked = true;
            else setSC.cb_alt.Checked = false;
            // "None" is the placeholder for no key, so it is not copied and the key box stays
            // empty.
            if (li.SubItems[5].Text != "None") setSC.text_key.Text = li.SubItems[5].Text;

            switch (setSC.ShowDialog(this))
            {
                case DialogResult.OK:

                    // An empty key on OK clears the binding just as Ignore does, and the row is
                    // still marked changed.
                    if (string.IsNullOrEmpty(setSC.text_key.Text))
                    {
                        li.SubItems[2].Text = "";
                        li.SubItems[3].Text = "";
                        li.SubItems[4].Text = "";
                        li.SubItems[5].Text = "None";
                    }
                    else
                    {
                        // The duplicate check runs before the modifier rule; on a clash the row is
                        // left untouched and column 7 is not set.
                        if (checkShortCut(li, setSC.cb_ctrl.Checked, setSC.cb_shift.Checked,
                                          setSC.cb_alt.Checked, setSC.text_key.Text)) return;
                        // A key must be combined with Ctrl or Alt. For example, Shift+A or plain A
                        // is rejected with a message, while Ctrl+Shift+A passes.
                        if (!setSC.cb_alt.Checked && !setSC.cb_ctrl.Checked)
                        {
                            if (setSC.cb_shift.Checked)
                            {
                                _host.ShowFaitalMessage("シフトキーのみはだめです");
                            }
                            else
                            {
                                _host.ShowFaitalMessage("文字キーのみはだめです");
                            }
                            return;
                        }
                        if (setSC.cb_ctrl.Checked) li.SubItems[2].Text = "✔";
                        else li.SubItems[2].Text = "";
                        if (setSC.cb_shift.Checked) li.SubItems[3].Text = "✔";
                        else li.SubItems[3].Text = "";
                        if (setSC.cb_alt.Checked) li.SubItems[4].Text = "✔";
                        else li.SubItems[4].Text = "";
                        li.SubItems[5].Text = setSC.text_key.Text;
                    }
                    // Reached only when OK produced either a cleared binding or a valid new one.
                    li.SubItems[7].Text = "true";
                    break;
                case DialogResult.Cancel:
                    break;
                // Ignore clears the binding to the same empty state as an OK with no key.
                case DialogResult.Ignore:
                    li.SubItems[2].Text = "";
                    li.SubItems[3].Text = "";
                    li.SubItems[4].Text = "";
                    li.SubItems[5].Text = "None";
                    li.SubItems[7].Text = "true";
                    break;
            }
        }
       
        /// <summary>
        /// Scans every row for a different row (by Tag) whose three modifier states and key text
        /// all equal the given ones, and reports the first clash. Modifiers compare exactly, so
        /// Ctrl+A and Ctrl+Shift+A do not clash. On a match it shows a message naming that row's
        /// text and tag and returns true; otherwise it returns false. Every row needs a non-null
        /// Tag because Equals is called on it.
        /// </summary>
        private bool checkShortCut(ListViewItem li, bool ctrl, bool shift, bool alt, string keystr)
        {
            foreach (ListViewItem l in shortcutlist.Items)
            {
                if (!l.Tag.Equals(li.Tag) &&
                    (l.SubItems[2].Text == "✔") == ctrl &&
                    (l.SubItems[3].Text == "✔") == shift &&
                    (l.SubItems[4].Text == "✔") == alt &&
                    l.SubItems[5].Text == keystr)
                {
                    MessageBox.Show(this, (l.Text + l.Tag.ToString() + "と重複しています"), "変更はキャンセルされます");
                    return true;
                }
            }
            return false;
        }
        #region パス
        /// <summary>
        /// The dialog's description is the tooltip text of the given box, and it starts at the
        /// box's current path when one is set. It returns the chosen folder, or null on cancel.
        /// Callers overwrite the box only for a non-null result, so cancelling keeps the old value.
        /// </summary>
        public string SelectFolderPath(TextBox txtObj)
        {
            string description = this.toolTip1.GetToolTip(txtObj);
            string selectPath = txtObj.Text;
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = description;
            if (!string.IsNullOrEmpty(selectPath))
            {
                fbd.SelectedPath = selectPath;
            }
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                return fbd.SelectedPath;
            }
            return null;
        }
        private void DataPathBtn_Click(object sender, EventArgs e)
        {
            string tmppath = this.SelectFolderPath(this.DataPath);
            if (tmppath != null)
            {
                this.DataPath.Text = tmppath;
            }
        }
        private void PluginPathbtn_Click(object sender, EventArgs e)
        {
            string tmppath = this.SelectFolderPath(this.PluginPath);
            if (tmppath != null)
            {
                this.PluginPath.Text = tmppath;
            }
        }

        /// <summary>
        /// Passes the folder currently typed in DataPath to GartaRex.Utility.openExploler; the
        /// other label handlers do the same for their own path boxes.
        /// </summary>
        private void label48_Click(object sender, EventArgs e)
        {
            GartaRex.Utility.openExploler(DataPath.Text, true);
        }
        private void label49_Click(object sender, EventArgs e)
        {
            GartaRex.Utility.openExploler(PluginPath.Text, true);
        }

        private void label51_Click(object sender, EventArgs e)
        {
            GartaRex.Utility.openExploler(AppDataPath.Text, true);
        }

        private void AppDataPathBtn_Click(object sender, EventArgs e)
        {
            string tmppath = this.SelectFolderPath(this.AppDataPath);
            if (tmppath != null)
            {
                this.AppDataPath.Text = tmppath;
            }
        }

        private void label52_Click(object sender, EventArgs e)
        {
            GartaRex.Utility.openExploler(IconCachePath.Text, true);
        }

        private void IconCachePathBtn_Click(object sender, EventArgs e)
        {
            string tmppath = this.SelectFolderPath(this.IconCachePath);
            if (tmppath != null)
            {
                this.IconCachePath.Text = tmppath;
            }
        }

        private void label53_Click(object sender, EventArgs e)
        {
            GartaRex.Utility.openExploler(skinPath.Text, true);
        }

        private void skinPathBtn_Click(object sender, EventArgs e)
        {
            string tmppath = this.SelectFolderPath(this.skinPath);
            if (tmppath != null)
            {
                this.skinPath.Text = tmppath;
            }
        }
     
        #endregion パス

        /// <summary>
        /// Picks a browser executable or shortcut. When the current text names an existing file,
        /// the dialog opens in that file's folder with the file preselected.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            var op = new OpenFileDialog()
            {
                Title = "ブラウザ実行ファイルを選択",
                Filter = "実行 ファイル|*.exe;*.lnk|すべてのファイル|*.*",
            };
            if (!string.IsNullOrEmpty(openBrowser_default_user.Text) && File.Exists(openBrowser_default_user.Text))
            {
                op.InitialDirectory = Path.GetDirectoryName(openBrowser_default_user.Text);
                op.FileName = openBrowser_default_user.Text;
            }

            // Only OK replaces the text; cancelling keeps the previous path.
            if( op.ShowDialog() == DialogResult.OK )
            {
                openBrowser_default_user.Text = op.FileName;
            }

        }

        private void button15_Click(object sender, EventArgs e)
        {
            // The plugins folder is resolved beside the running assembly's location. Only the text
            // box changes here, and the message asks the user to close the settings and restart.
            string thisDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            PluginPath.Text = thisDir + @"\plugins";
            MessageBox.Show("初期化しました。OKをクリックして設定画面を閉じた後にやります！" + 
                            "アンコちゃんを再起動させてください。");

        }


        private void BroadCasterMode_CheckedChanged(object sender, EventArgs e)
        {
            // _setting holds the saved value, so the notice appears only on a switch from off to
            // on, not when the box is re-checked while already saved as on.
            if (_setting.BroadCasterMode==false && BroadCasterMode.Checked==true) {
                MessageBox.Show(this, "設定を有効にしました。OKボタンで一度設定画面を閉じてから開きなおしてください");
            }
        }
        private void useCustomPath_CheckedChanged(object sender, EventArgs e)
        {
            // The group of custom path controls is usable only while the checkbox is checked.
            this.groupBox19.Enabled = this.useCustomPath.Checked;
        }

        private void openBrowser_default_CheckedChanged(object sender, EventArgs e)
        {
            this.panel3.Enabled = this.openBrowser_default.Checked;
        }

        private void useUsrTexColor_CheckedChanged(object sender, EventArgs e)
        {
            // Warns about text becoming unreadable on a black background, again only when the
            // option is newly enabled compared with the saved setting.
            if (_setting.useUsrTexColor == false && this.useUsrTexColor.Checked == true)
            {
                MessageBox.Show(this, "背景が黒の場合は、この設定を有効にすると文字が標準で黒になりますので見えなくなります。");
            }
        }
   
        private void useCloudbackup_CheckedChanged(object sender, EventArgs e)
        {
            this.Cloudbackup.Enabled = this.useCloudbackup.Checked;
        }

        private void allBackup_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by allBackup and the individual backup boxes, which are told apart by Name.
            // Checking allBackup unchecks Backup1–5, and checking any single box unchecks
            // allBackup. The programmatic unchecks re-enter this handler with Checked false, which
            // changes nothing, so there is no loop.
            CheckBox cb = (CheckBox)sender;
            if (cb.Name.Equals("allBackup"))
            {
                if (this.allBackup.Checked == true)
                {
                    this.Backup1.Checked = false;
                    this.Backup2.Checked = false;
                    this.Backup3.Checked = false;
                    this.Backup4.Checked = false;
                    this.Backup5.Checked = false;
                }
            }
            else
            {
                if (cb.Checked == true)
                {
                    this.allBackup.Checked = false;
                }
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a fixed web page through the host using the default browser choice.
            this._host.OpenLink("https://drive.google.com/#my-drive", GartaRex.BrowserSelect.Default);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The backup utility is started only if its file exists; otherwise the click does
            // nothing.
            if (File.Exists(Utility.BACKUPUTIL))
            {
                System.Diagnostics.Process.Start(Utility.BACKUPUTIL);
            }
        }

        /// <summary>
        /// フォント設定
        /// </summary>
        private void フォントToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            // With no selected grid row there is nothing to change.
            if (this.bufferedDataGridView1.SelectedRows.Count == 0) {
                return;
            }
                     
            // The chat entry for the selected row is fetched, so the new font is stored on that
            // entry and also shown on the row's cell style.
            _chattest c = getChat(this.bufferedDataGridView1.SelectedRows[0].Index);
            
            try
            {
                // The dialog starts from the entry's current font and offers effects but no color
                // choice.
                FontDialog fd = new FontDialog();
                fd.Font = c.font;
                fd.ShowEffects = true;
                fd.ShowColor = false;
                fd.ShowApply = false;
                fd.ScriptsOnly = false;
                // Cancel leaves both the entry and the row unchanged.
                if (fd.ShowDialog(this) == DialogResult.Cancel) {
                    return;
                }
                c.font = fd.Font;
                // The row style is updated only when a font was returned.
                if (c.font != null)
                {
                    this.bufferedDataGridView1.SelectedRows[0].DefaultCellStyle.Font = c.font;
                }
            }
            catch (Exception ex)
            {
                // Any failure while choosing or applying the font is reported in a message box
                // instead of propagating.
                MessageBox.Show(this, "フォントを変更できませんでした。" + ex.Message, "エラー");
            }
        }


        /// <summary>
        /// Sets the label text and color for on and off. The enabling notice follows the same
        /// saved-off to checked rule as BroadCasterMode_CheckedChanged, but it reads
        /// BroadCasterMode.Checked rather than e.newValue.
        /// </summary>
        private void BroadCasterMode_ToggleChange(object sender, sub.ToggleSwitchEventArgs e)
        {
            if (e.newValue)
            {
                // When on, the label copies label74's color; when off it turns red.
                BroadCasterMode_Label.ForeColor = label74.ForeColor;
                BroadCasterMode_Label.Text = "すべての機能がつかえます";
                if (_setting.BroadCasterMode == false && BroadCasterMode.Checked == true)
                {
                    MessageBox.Show(this, "設定を有効にしました。OKボタンで一度設定画面を閉じてから開きなおしてください");
                }
            }
            else {
                BroadCasterMode_Label.ForeColor = Color.Red;
                BroadCasterMode_Label.Text = "視聴のみに必要な機能だけが使えます";
                
            }
        }

        
        private void use_roomalert_CheckedChanged(object sender, EventArgs e)
        {
            // The room alert options group is usable only while room alerts are on.
            groupBox5.Enabled = use_roomalert.Checked;
        }

        private void ra_popup_CheckedChanged(object sender, EventArgs e)
        {
            // The browser-open option depends on popups being enabled.
            use_roomalert_browseropen.Enabled = ra_popup.Checked;
        }

        private void ra_alarm_CheckedChanged(object sender, EventArgs e)
        {
            // One checkbox enables or disables all six alarm controls together.
            ra_alarm_sound.Enabled = ra_alarm.Checked;
            ra_alarm_volume.Enabled = ra_alarm.Checked;
            buttonFile.Enabled = ra_alarm.Checked;
            buttonTest.Enabled = ra_alarm.Checked;
            label15.Enabled = ra_alarm.Checked;
            label14.Enabled = ra_alarm.Checked;
        }

        private void buttonFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog open_file = new OpenFileDialog();
            open_file.Title = "アラームファイルの選択";
            open_file.Filter = "音楽・音声 ファイル(*.mp3;*.wav)|*.mp3;*.wav|すべてのファイル|*.*";
            open_file.RestoreDirectory = true;
            // Cancelling keeps the previously chosen sound file.
            if (open_file.ShowDialog(this) == DialogResult.Cancel) return;

            ra_alarm_sound.Text = open_file.FileName;
        }

        private void buttonTest_Click(object sender, EventArgs e)
        {
            // Without a sound path the test button does nothing.
            if (string.IsNullOrEmpty(ra_alarm_sound.Text)) return;

            // The button text doubles as the playback state: "■" means playing, so a click stops
            // playback and shows "♪", and otherwise it starts playback at the slider volume and
            // shows "■".
            if (buttonTest.Text == "■")
            {
                GartaRex.Utility.StopSounds();
                buttonTest.Text = "♪";
            }
            else
            {
                buttonTest.Text = "■";
                GartaRex.Utility.PlaySounds(ra_alarm_volume.Value, ra_alarm_sound.Text, this.Handle);
            }
        }

        private void auto_countcommentenable_CheckedChanged(object sender, EventArgs e)
        {
            // The comment count box is editable only while the checkbox is checked.
            if (auto_countcommentenable.Checked == true)
            {
                auto_countcomment.Enabled = true;
            }
            else {
                auto_countcomment.Enabled = false;
            }
        }

        private void NotifyRcvGift_CheckedChanged(object sender, EventArgs e)
        {
            // The gift notification text box is editable only while gift notifications are on.
            if (NotifyRcvGift.Checked == true)
            {
                NotifyRcvGiftText.Enabled = true;
            }
            else
            {
                NotifyRcvGiftText.Enabled = false;
            }
        }
     
    }
}
