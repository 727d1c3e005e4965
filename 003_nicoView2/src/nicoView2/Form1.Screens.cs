/*
 * Adds the NG, database and style screens to the tool menu, hosts the notice panel, shows
 * connection progress, lets the user relabel and realign chat columns, and applies a stored color
 * style. initScreens wires ConnectedServer so each newly created chat grid gets the header handler
 * and the current style. The style lives in style.dat through BinaryFormatter; the editor works on
 * a deep copy and puts the old style back if applying the new one fails. progress is non-null only
 * while connectWithProgress runs, so Progress calls outside a connection do nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using GartaRex;
using nicoView2.cls;
using nicoView2.data;
using nicoView2.sub;

namespace nicoView2
{
    /// <summary>
    /// ツールメニューの画面(NG設定・データベース管理・スタイル設定)、お知らせパネル、接続の進み具合、
    /// コメント欄の見出し(右クリック)
    /// </summary>
    public partial class Form1
    {
        internal readonly string commentCheckFile = Path.Combine(Program.ConfigPath, "NGlist.xml");
        internal readonly string infoFile = Path.Combine(Program.ConfigPath, "info.xml");
        internal readonly string notifyFile = Path.Combine(Program.ConfigPath, "notify.xml");
        internal readonly string styleFile = Path.Combine(Program.ConfigPath, "style.dat");
        /// <summary>
        /// Loaded from commentCheckFile in initScreens and saved back after the NG dialog is
        /// accepted.
        /// </summary>
        internal readonly CommentCheck commentCheck = new CommentCheck();
        internal readonly infoPanel infoPanel1 = new infoPanel { Dock = DockStyle.Top };
        /// <summary>
        /// applyStyle skips everything until enable is set, which happens after loading style.dat
        /// or accepting the editor.
        /// </summary>
        internal StyleSetting style = new StyleSetting();

        void initScreens()
        {
            // These three entries are appended after whatever the constructor has already added to
            // the tool menu.
            ツールToolStripMenuItem.DropDownItems.Add("NG設定...", null, NG設定ToolStripMenuItem_Click);
            ツールToolStripMenuItem.DropDownItems.Add("データベース管理...", null, データベース管理ToolStripMenuItem_Click);
            ツールToolStripMenuItem.DropDownItems.Add("スタイル設定...", null, スタイル設定ToolStripMenuItem_Click);
            // Loaded here from commentCheckFile.
            commentCheck.loadList(commentCheckFile);

            Controls.Add(infoPanel1);
            // Z-order decides dock order: bringing the panel and then the tab control to the front
            // makes the panel dock under the menu and toolbar, and the Fill tab control take only
            // the space left.
            infoPanel1.BringToFront();
            tabControl1.BringToFront();
            // Clicking a notice connects to the URL carried in the item's arguments.
            infoPanel1.infoclick += (s, e) => ConnectLivestream((string)e.items);
            infoPanel1.LoadSetting(infoFile);
            infoPanel1.LoadNotifyLocal(notifyFile);
            // Subscribed after the designer's FormClosing handler, so it runs after the form's own
            // closing work.
            FormClosing += (s, e) => infoPanel1.SaveSetting(infoFile);

            // The handler is attached per connected cast, and applyStyle recolors every grid,
            // including the one just created.
            ConnectedServer += (s, e) => { Grid(e.Status).ColumnHeaderMouseClick += chatGrid_ColumnHeaderMouseClick; applyStyle(); };
            if (File.Exists(styleFile))
            {
                using (var fs = File.OpenRead(styleFile)) style = (StyleSetting)new BinaryFormatter().Deserialize(fs);
                // Forced on so a loaded style is applied right away.
                style.enable = true;
                applyStyle();
            }
        }

        #region NG設定
        /// <summary>NG設定を開き、OKなら設定とNG回避を保存し、選択中の放送(のルーム)のNGリストを入れ替えて保存する</summary>
        private void NG設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Read once so the dialog and the saving below refer to the same cast even if the
            // selection changes meanwhile.
            var cast = CurrentCast;
            using (var f = new NGmanagerFrm())
            {
                f.setSetting(_setting);
                // With no room connected the list starts empty.
                f.setListData(cast?.NGManager?.NgClients ?? new NGClient[0], "", NGClient.TYPE.WORD);
                // NGリストはルームごとなので、ルームにつないでいないときは入力できなくし、そう書く
                if (cast?.NGManager == null)
                {
                    f.bufferedDataGridView1.Enabled = false;
                    f.bufferedDataGridView1.Parent.Text += "(ルームごと: 接続中のみ編集できます)";
                }
                f.setCommentCheckListData(commentCheck);
                if (f.ShowDialog(this) != DialogResult.OK) return;
                f.getSetting(_setting);
                _setting.Save(settingFile);
                f.updateCommentCheckListData(commentCheck);
                commentCheck.saveList(commentCheckFile);
                // Global NG settings and the comment check list are saved even without a room; the
                // room list only when one is connected.
                if (cast?.NGManager == null) return;
                cast.NGManager.Clear();
                cast.NGManager.RegisterNgClient(f.getListData());
                // Each room's NG list is saved in its own file named after the room's Coid.
                cast.NGManager.SaveSetting(_setting.ConfigPath + "\\NGtable\\" + cast.Coid + ".xml");
            }
        }
        #endregion

        #region データベース管理
        private void データベース管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modeless with this form as owner, so it stays above the main window.
            var f = new datamanage(userDAO) { setting = _setting, VacuumEnable = true, newStyle = _setting.newStyle };
            f.eOpenLive += datamanage_eOpenLive;
            f.Show(this);
        }

        /// <summary>選んだ放送の保存ログを窓に出す</summary>
        private void datamanage_eOpenLive(object sender, LogViewEventArgs2 e)
        {
            var info = clsDatabase.GetLiveInfo(e.TargetID, e.TargetThread);
            // Nothing is shown when the selected broadcast is not found.
            if (info == null) return;
            // The datamanage window is the owner, so the log window stays above it.
            ShowChats(info.LiveName + " (保存ログ)", clsDatabase.LoadChat(new broadcast(info)), (Form)sender);
        }

        /// <summary>保存したコメントを窓に出す(保存ログ・ユーザーのコメント)</summary>
        void ShowChats(string title, IEnumerable<chat> chats, Form owner)
        {
            var f = new Form { Text = title, ClientSize = new Size(480, 360) };
            var grid = new ChatGridView(_setting) { Name = "chatGridView1", Dock = DockStyle.Fill };
            f.Controls.Add(grid);
            // Shown before filling, so rows appear in an already visible window.
            f.Show(owner);
            // ユーザーはひとりにつき一度だけ読む
            var users = new Dictionary<string, UserInfo>();
            foreach (var c in chats)
            {
                UserInfo u;
                // Users are stored per room, so the key joins room and user id.
                var key = c.cid + "/" + c.UserId;
                // A null lookup result is cached too; TryGetValue then returns true with null, so
                // a missing user is queried once, not once per comment.
                if (!users.TryGetValue(key, out u)) users[key] = u = userDAO.selectOne(c.cid, c.UserId, false, false);
                c.userinfo = u;
                grid.AddChat(c);
            }
        }
        #endregion

        #region 接続の進み具合・見出し・スタイル
        /// <summary>接続中だけある接続の進み具合の窓</summary>
        View.ConnectProgress progress;

        /// <summary>
        /// 接続の間 ConnectProgress を出す。行は処理が終わったときに結果を出す: 放送情報取得(1)・過去ログ取得-自席(3)は
        /// _connection_AddCast、コメントサーバ(7)はStarted。この接続にない処理(ログイン確認など)の行はそのまま
        /// </summary>
        bool connectWithProgress(Func<bool> connect)
        {
            // The field lets Progress, called from inside connect, reach the window; the local
            // keeps the one to dispose.
            var p = progress = new View.ConnectProgress { Text = "接続中", StartPosition = FormStartPosition.CenterParent };
            p.Show(this);
            // Mono: 窓はメッセージを処理するまで出ない(描けない)
            Application.DoEvents();
            try
            {
                // connect runs synchronously on the UI thread, and Started and _connection_AddCast
                // fill in rows during it.
                return connect();
            }
            finally
            {
                // Runs even when connect throws; clearing progress makes any later Progress call a
                // no-op.
                p.Dispose();
                progress = null;
            }
        }

        /// <summary>接続の進み具合の行(ConnectProgressの番号)に、終わった処理の結果を出し、その行を選んで見せる</summary>
        void Progress(int row, bool done)
        {
            if (progress == null) return;
            var grid = (DataGridView)progress.Controls["dataGridView1"];
            // Column 1 is the result column; row numbers follow the row layout of ConnectProgress.
            grid.Rows[row].Cells[1].Value = done ? "済" : "失敗";
            // Making the cell current selects the row and scrolls it into view.
            grid.CurrentCell = grid.Rows[row].Cells[1];
            grid.Refresh();
            // Mono(X11)は描いたものを次の描画まで画面に出さないので、ここで出す
            using (var g = grid.CreateGraphics()) g.Flush(FlushIntention.Sync);
        }

        /// <summary>コメント欄の見出しを右クリックで、見出しの文字と見出し・コメントの寄せを変える</summary>
        private void chatGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a right click opens the dialog; left clicks keep their normal grid behavior.
            if (e.Button != MouseButtons.Right) return;
            var col = ((DataGridView)sender).Columns[e.ColumnIndex];
            // The order here must match the radio button arrays below: not set, left, center,
            // right.
            var align = new[] { DataGridViewContentAlignment.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleCenter, DataGridViewContentAlignment.MiddleRight };
            using (var f = new colHeaderForm())
            {
                RadioButton[] head = { f.header_notset, f.header_left, f.header_center, f.header_right };
                RadioButton[] cell = { f.RadioButton3, f.RadioButton1, f.RadioButton4, f.RadioButton2 };
                f.TextBox1.Text = col.HeaderText;
                // Alignments not in the array, such as TopLeft, give -1, which Math.Max turns into
                // the not-set button.
                head[Math.Max(0, Array.IndexOf(align, col.HeaderCell.Style.Alignment))].Checked = true;
                cell[Math.Max(0, Array.IndexOf(align, col.DefaultCellStyle.Alignment))].Checked = true;
                if (f.ShowDialog(this) != DialogResult.OK) return;
                col.HeaderText = f.TextBox1.Text;
                // One radio button of each group is always checked because one was checked above,
                // so FindIndex never returns -1.
                col.HeaderCell.Style.Alignment = align[Array.FindIndex(head, r => r.Checked)];
                col.DefaultCellStyle.Alignment = align[Array.FindIndex(cell, r => r.Checked)];
                // Mono は列のスタイルを変えても描き直さない
                col.DataGridView.Invalidate();
            }
        }

        /// <summary>スタイルをプロパティグリッドで編集し、OKなら使ってみて、使えたら保存する。使えなければ前のスタイルに戻す</summary>
        private void スタイル設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A serialize and deserialize round trip makes a deep copy, so cancelled edits never
            // touch the live style.
            var ms = new MemoryStream();
            new BinaryFormatter().Serialize(ms, style);
            ms.Position = 0;
            var edit = (StyleSetting)new BinaryFormatter().Deserialize(ms);
            using (var f = new Form { Text = "スタイル設定", ClientSize = new Size(360, 420), StartPosition = FormStartPosition.CenterParent })
            {
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                f.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = edit });
                f.Controls.Add(ok);
                f.AcceptButton = ok;
                // A cancelled or closed dialog leaves the current style untouched.
                if (f.ShowDialog(this) != DialogResult.OK) return;
            }
            var old = style;
            style = edit;
            style.enable = true;
            // A color a control refuses raises ArgumentException; the old style is then reapplied
            // so partly applied colors are undone.
            try { applyStyle(); }
            catch (ArgumentException ex)
            {
                style = old;
                applyStyle();
                MessageBox.Show(this, "このスタイルは使えません(前のスタイルのままです)\n" + ex.Message, "スタイル設定");
                return;
            }
            // Saved only after the new style applied without error.
            using (var fs = File.Create(styleFile)) new BinaryFormatter().Serialize(fs, style);
        }

        void applyStyle()
        {
            if (!style.enable) return;
            // Style values are color names, resolved by Color.FromName.
            Func<string, Color> c = Color.FromName;
            BackColor = c(style.Color_form_back);
            ForeColor = c(style.Color_form_fore);
            menuStrip1.BackColor = c(style.Color_menu_back);
            menuStrip1.ForeColor = c(style.Color_menu_fore);
            toolStrip1.BackColor = c(style.Color_toolmenu_back);
            toolStrip1.ForeColor = c(style.Color_toolmenu_fore);
            statusStrip1.BackColor = c(style.Color_statusStrip_back);
            statusStrip1.ForeColor = c(style.Color_statusStrip_fore);
            statusLabel.ForeColor = c(style.Color_Status);
            talkLabel.ForeColor = c(style.Color_Faital);
            infoPanel1.BackColor = c(style.Color_info_back);
            infoPanel1.ForeColor = c(style.Color_info_fore);
            commentBox.BackColor = c(style.Color_chattext_back);
            // Casts whose grid does not exist yet are skipped; the ConnectedServer handler styles
            // them once their grid is created.
            foreach (var cast in _connection.getLiveList(null))
            {
                var grid = Grid(cast);
                if (grid == null) continue;
                // Grid background and cell background get the same color so empty space matches
                // the rows.
                grid.BackgroundColor = grid.DefaultCellStyle.BackColor = c(style.Color_chat_back);
                grid.DefaultCellStyle.ForeColor = c(style.Color_chat_fore);
            }
        }
        #endregion
    }
}
