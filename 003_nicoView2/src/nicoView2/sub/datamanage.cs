/*
 * Shows the stored data in a window as a tree that loads its children only when a node is
 * expanded, in one of two modes chosen by the radio buttons: user mode lists communities from
 * userDAO, and live mode passes clsDatabase's community list through userDAO. Each node's
 * ImageIndex also serves as its type tag (0 user-mode community, 1 live-mode community, 2 user, 3
 * comment, 4 live), and the expand, delete, context-menu and copy handlers all branch on it.
 * topicPath remembers the last expanded ID at each level, so buildNodes can reopen that path after
 * a rebuild. The import, export, reset, vacuum and bulk-delete commands close, copy or call the
 * userDAO instance and the static clsDatabase store, then refresh the tree and the size and count
 * line through buildNodes and updateDBState.
 */
using AdvancedDataGridView;
using GartaRex;
using nicoView2.cls;
using nicoView2.data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace nicoView2.sub
{
    public partial class datamanage : Form
    {
        /// <summary>
        /// Must be assigned before the form loads, because datamanage_Load and every command that
        /// shows a progress window read setting.progressPosition.
        /// </summary>
        public AppSetting setting;
        /// <summary>
        /// Set by treeGridView1_NodeExpanding and cleared by treeGridView1_NodeExpanded.
        /// Application.DoEvents runs while a node is expanding and can deliver another expand, so
        /// this flag keeps expands from nesting.
        /// </summary>
        private bool _working;

        /// <summary>
        /// The compaction command works only when the owner sets this to true; otherwise it shows a
        /// notice and returns.
        /// </summary>
        public bool VacuumEnable;
        /// <summary>
        /// Created in the constructor before InitializeComponent. BorderColor and newStyle read and
        /// write its values directly, so it must exist before either property is used.
        /// </summary>
        private TitleBarOverrideForm _frm;
        public Color BorderColor
        {
            set
            {
                _frm.BorderColor = value;
            }
            get
            {
                return _frm.BorderColor;
            }
        }
        public bool newStyle
        {
            set
            {
                _frm.newStyle = value;
            }
            get
            {
                return _frm.newStyle;
            }
        }

        /// <summary>
        /// The user store for this form. Both exports, the import, the reset, the compaction and
        /// the per-user edits go through this instance, while comments and lives go through the
        /// static clsDatabase.
        /// </summary>
        private nicoView2.data.UserDAO userDAO;
        /// <summary>
        /// The extra export item goes in at index 2 of the File menu. The designer puts two items
        /// there first (インポート and エクスポート), so the new item appears third. This only works after
        /// InitializeComponent has created that menu.
        /// </summary>
        public datamanage(nicoView2.data.UserDAO userDAO)
        {
            this.userDAO = userDAO;
            _frm = new TitleBarOverrideForm(this);
            InitializeComponent();
            _sorter = new clsDatabase.ManagingDataSorter();

            ToolStripMenuItem menu = new ToolStripMenuItem();
            menu.Click += コテハンエクスポートToolStripMenuItem_Click;
            menu.Text = "コテハンエクスポート";

            ファイルFToolStripMenuItem.DropDownItems.Insert(2, menu);
        }
        /// <summary>
        /// Writes a copy of the userDAO file. The default name starts with "name", so the import
        /// command later accepts the file and sends it only to the userDAO import.
        /// </summary>
        private void コテハンエクスポートToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog odlg = new SaveFileDialog();
            odlg.DefaultExt = ".ansqlite";
            // For example, a save at 12:30:05 produces "name_" followed by the yyyyMMddHHmmss
            // digits and ".ansqlite".
            odlg.FileName = string.Format("{0}_{1:yyyyMMddHHmmss}.ansqlite", "name", DateTime.Now);
            odlg.Filter = "データベース(*.ansqlite)|*.ansqlite";
            if (odlg.ShowDialog() == DialogResult.OK)
            {
                running r = new running("データベースのエクスポート", "エクスポートしてます。しばらくお待ちください。", setting.progressPosition, null);
                r.Show(this, delegate ()
                {
                    // Closing writes the WAL back into the file, so the copy holds every row.
                    userDAO._Finalize();
                    // The copy overwrites an existing target. userDAO is reopened right after it,
                    // so the rest of the form keeps working.
                    File.Copy(userDAO.DBpath(), odlg.FileName, true);
                    userDAO.Initialize();
                });
                // This is set once Show returns, whatever the copy did.
                StatusText = "おわりました";
            }
        }
        /// <summary>
        /// Raised by the "open this broadcast's past log" item with the thread number, the lid and
        /// the server flag of the selected live node.
        /// </summary>
        public event EventHandler<LogViewEventArgs2> eOpenLive;
        private void OnOpenLive(int thread, string lid, bool live)
        {
            if (eOpenLive != null)
            {
                eOpenLive(this, new LogViewEventArgs2(thread, lid, live));
            }
        }
  
        /// <summary>
        /// Pushes one background colour to the grid cells, the headers, both strips and the refresh
        /// button. buildCommunityUChild and buildLiveChild also read this value to replace a row
        /// colour that comes out transparent.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                treeGridView1.DefaultCellStyle.BackColor = value;
                treeGridView1.ColumnHeadersDefaultCellStyle.BackColor = value;
                menuStrip1.BackColor = value;
                statusStrip1.BackColor = value;
                button1.BackColor = value;
            }
        }
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                treeGridView1.DefaultCellStyle.ForeColor = value;
                treeGridView1.ColumnHeadersDefaultCellStyle.ForeColor = value;
                menuStrip1.ForeColor = value;
                statusStrip1.ForeColor = value;
                button1.ForeColor = value;
            }
        }
        /// <summary>
        /// Holds the ID from cell 0 of the last expanded node at each level; index 0 is for
        /// top-level nodes (Level 1). Entries start as null, so nothing matches them until a node
        /// has been expanded.
        /// </summary>
        string[] topicPath = new string[3];
        private string StatusText
        {
            get
            {
                return this.toolStripStatusLabel1.Text;
            }
            set
            {
                this.toolStripStatusLabel1.Text = value;
            }
        }

        /// <summary>
        /// Selecting index 0 (データベース) sets the server flag later passed by OnOpenLive to false. The
        /// context menu is also attached as the 選択 menu's dropdown, so the same items and the same
        /// Opening checks serve both.
        /// </summary>
        private void datamanage_Load(object sender, EventArgs e)
        {
            toolStripComboBox1.SelectedIndex = 0;
            running r = new running("ログの読み込み", "データベースアクセス中。しばらくお待ちください。", setting.progressPosition, null);
            選択SToolStripMenuItem.DropDown = contextMenuStrip1;
            r.Show(this, delegate ()
            {
                buildNodes();
                updateDBState();
            });

        }
        delegate void buildNodesdelegate();
        /// <summary>
        /// Called from other threads, this method re-runs itself on the UI thread through Invoke,
        /// which is why the delegates passed to running.Show can call it. It rebuilds the top level
        /// from scratch, sorted by _sorter, then walks topicPath to expand and select the nodes
        /// that were open before.
        /// </summary>
        public void buildNodes()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new buildNodesdelegate(buildNodes));
            }
            else
            {
                this.treeGridView1.SuspendLayout();
                this.treeGridView1.Nodes.Clear();

                TreeGridNodeCollection nodes = treeGridView1.Nodes;
                TreeGridNode findNode = null;

                IEnumerable<ManagingData> list;
                // radioButton1 is the user-management option. When it is off, btn_user (番組管理) is
                // on, since both sit in panel1 and switch each other.
                if (!radioButton1.Checked)
                {
                    list = userDAO.GetCommunityManageDataForLive(clsDatabase.GetCommunityManageDataForLive());
                }
                else
                {
                    list = userDAO.GetCommunityManageDataForUser();
                }
                List<ManagingData> datalist = new List<ManagingData>(list);
                datalist.Sort(_sorter.Comparison);
                foreach (ManagingData md in datalist)
                {
                    TreeGridNode node = treeGridView1.Nodes.Add(new object[] { md.Id, md.Value1, md.Value2 });
                    // Top-level communities get image 0 in user mode and 1 in live mode.
                    // treeGridView1_NodeExpanding relies on this to choose between user children
                    // and live children.
                    node.ImageIndex = radioButton1.Checked ? 0 : 1;
                    node.ContextMenuStrip = contextMenuStrip1;
                }

                // Calling Expand fires treeGridView1_NodeExpanding, which loads the children and
                // rewrites the topicPath entry for that level. The next pass then searches those
                // new children. The walk stops at the first level with no match.
                for (int i = 0; i < topicPath.Length && nodes != null; i++)
                {
                    foreach (TreeGridNode n in nodes)
                    {
                        if (n.Cells[0].Value.ToString().Equals(topicPath[i]))
                        {
                            n.Expand();
                            n.Selected = true;
                            nodes = n.Nodes;

                            findNode = n;
                            break;
                        }
                    }
                }

                this.treeGridView1.ResumeLayout();
                if (findNode != null)
                {
                    // Turning MultiSelect off and back on drops the selections made during the
                    // path walk, leaving findNode, the deepest match, as the selected row.
                    this.treeGridView1.MultiSelect = false;
                    this.treeGridView1.MultiSelect = true;
                    findNode.Selected = true;
                    this.treeGridView1.Refresh();

                    int index = findNode.RowIndex;
                    // The row is scrolled into view only when its index lies within the grid's
                    // current row count.
                    if (0 <= index && index < treeGridView1.RowCount)
                    {
                        treeGridView1.FirstDisplayedScrollingRowIndex = index;
                    }
                }
            }
        }
        delegate void updateDBStatedelegate();
        /// <summary>
        /// Marshals itself to the UI thread the same way buildNodes does. The size covers only
        /// clsDatabase's file, counted as bytes divided by 1,024,000; for example, 5,120,000 bytes
        /// shows "5.0MB".
        /// </summary>
        private void updateDBState()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new updateDBStatedelegate(updateDBState));
            }
            else
            {
                long UserCount;
                long LiveCount;
                long UserDataCount;
                long ChatCount;
                FileInfo fInfo = new FileInfo(clsDatabase.DBpath());

                StatusText = (fInfo.Length / (1024.0 * 1000)).ToString("0.0") + "MB";

                clsDatabase.CountTableRows(out LiveCount, out ChatCount);
                userDAO.CountTableRows(out UserCount, out UserDataCount);
                // userDAO's first count fills the コミュニティ slot and its second the ユーザー slot, while
                // clsDatabase supplies the 放送 and コメント counts.
                this.label1.Text = string.Format("{0} コミュニティ　{1} 放送　{2} ユーザー　{3} コメント", UserCount, LiveCount, UserDataCount, ChatCount);
            }
        }


        /// <summary>
        /// The 更新 button rebuilds the tree and recounts, with no progress window.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            buildNodes();
            updateDBState();
        }

        private void データベース容量圧縮ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Compaction is refused unless the owner set VacuumEnable; the message asks the user
            // to turn off plugin use and restart first.
            if (!this.VacuumEnable)
            {
                MessageBox.Show(this, "この機能を使うには、本体のプラグイン＞プラグインを使用するから✔を外したあとに再起動してからご利用ください", "ご注意");
                return;
            }
            running r = new running("データベースの圧縮", "最適化しています。しばらくお待ちください。", setting.progressPosition, null);
            r.Show(this, delegate ()
            {
                // Both stores are vacuumed one after the other inside the progress delegate. The
                // message box goes through Utility.DoInvoke with this form.
                clsDatabase.Vacuum();
                userDAO.Vacuum();
                Utility.DoInvoke(delegate ()
                {
                    MessageBox.Show(this, "最適化が完了しました。");
                }, this);

                updateDBState();
            });
        }

        /// <summary>
        /// Both stores are closed before the files are deleted. name.sqlite is looked up under
        /// setting.DataPath, and the database file is taken from clsDatabase.DBpath. Any exception
        /// from either delete becomes the "in use by another program" message.
        /// </summary>
        private void データベース初期化ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("本当に初期化してよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                bool success = true;
                StatusText = "処理中…";
                userDAO._Finalize();
                clsDatabase._Finalize();

                try
                {
                    string name_db_path = Path.Combine(setting.DataPath, "name.sqlite");
                    if (File.Exists(name_db_path))
                    {
                        File.Delete(name_db_path);
                    }
                    File.Delete(clsDatabase.DBpath());
                }
                catch
                {
                    success = false;
                }

                // Both stores are reopened whether or not the deletes worked, so buildNodes and
                // updateDBState below have open stores to read.
                userDAO.Initialize();
                clsDatabase.Initialize();

                if (success)
                {
                    StatusText = "初期化が完了しました。";
                }
                else
                {
                    MessageBox.Show("別のプログラムがデータベースを使用中です。");
                }
                buildNodes();
                updateDBState();
            }
        }

        /// <summary>
        /// This is the only radio button with a handler. Because the pair switch together, one
        /// rebuild covers a change in either direction.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            buildNodes();
        }

        private void 選択した項目を削除するToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeGridView1.SelectedRows.Count == 0)
            {
                return;
            }

            deleteSelectedItem();
        }

        /// <summary>
        /// Sorts the selected rows into stacks by their ImageIndex tag, then asks for confirmation
        /// before deleting anything. User nodes carry their parent community ID in Value1. Comment
        /// nodes take their ID and number from their own text in user mode, and from their parent
        /// live in live mode. User mode passes the communities, users and chats stacks to both
        /// stores; live mode passes communities, lives and chats to clsDatabase only.
        /// </summary>
        private void deleteSelectedItem()
        {
            Stack<ManagingData> communities = new Stack<ManagingData>();
            Stack<ManagingData> lives = new Stack<ManagingData>();
            Stack<ManagingData> users = new Stack<ManagingData>();
            Stack<ManagingData> chats = new Stack<ManagingData>();

            foreach (TreeGridNode node in treeGridView1.SelectedRows)
            {
                ManagingData md = new ManagingData();
                if (node.ImageIndex == 0 || node.ImageIndex == 1)
                {
                    md.Id = node.Cells[0].Value.ToString();
                    communities.Push(md);
                }
                else if (node.ImageIndex == 4)
                {
                    md.Id = node.Cells[0].Value.ToString();
                    lives.Push(md);
                }
                else if (node.ImageIndex == 2)
                {
                    md.Id = node.Cells[0].Value.ToString();
                    md.Value1 = node.Parent.Cells[0].Value.ToString();
                    users.Push(md);
                }
                else if (node.ImageIndex == 3)
                {
                    if (radioButton1.Checked)
                    {
                        // The comment text is split on " : no". For example, "abc : no12" gives Id
                        // "abc" and Value1 "12".
                        string[] valstr = node.Cells[0].Value.ToString().Split(new string[] { " : no" }, StringSplitOptions.None);
                        md.Id = valstr[0];
                        md.Value1 = valstr[1];
                    }
                    else
                    {
                        md.Id = node.Parent.Cells[0].Value.ToString();
                        md.Value1 = node.Cells[0].Value.ToString();
                    }
                    chats.Push(md);
                }

            }

            if (MessageBox.Show("本当に削除してよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                if (radioButton1.Checked)
                {
                    userDAO.DeleteUsersData(communities, users, chats);
                    clsDatabase.DeleteUsersData(communities, users, chats);
                }
                else
                {
                    clsDatabase.DeleteLivesData(communities, lives, chats);
                }
                StatusText = "削除が完了しました。";
                buildNodes();
                updateDBState();
            }
        }

        /// <summary>
        /// Works only when exactly one user node (image 2) is selected. Its parent row supplies the
        /// community ID for the lookup. If the lookup finds nothing, the method returns without
        /// opening the dialog.
        /// </summary>
        private void 名前を変更ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeGridView1.SelectedRows.Count != 1)
            {
                return;
            }
            TreeGridNode node = (TreeGridNode)treeGridView1.SelectedRows[0];
            if (node.ImageIndex != 2)
            {
                return;
            }
            string charaname = node.Cells[1].Value.ToString();
            string userid = node.Cells[0].Value.ToString();
            string comid = node.Parent.Cells[0].Value.ToString();
            {
                GartaRex.UserInfo info = userDAO.selectOne(comid, userid, false, false);
                if (info == null)
                    return;

                userFrm uFrm = new userFrm();
                uFrm.SetUserInfo(info);
                // Any result other than Cancel writes the edited info back to the row's Name cell
                // and to userDAO.
                if (uFrm.ShowDialog(this) != System.Windows.Forms.DialogResult.Cancel)
                {
                    uFrm.GetUserInfo(info);
                    node.Cells[1].Value = info.DisplayName == info.CharaName ? info.CharaName : info.DisplayName;
                    userDAO.updateUser(info);
                }
            }
        }

        /// <summary>
        /// The type is read only from the first selected row. The rename item needs exactly one
        /// user row, the past-log item needs exactly one live row, and the copy items need exactly
        /// one row of any type.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            int selectCount = treeGridView1.SelectedRows.Count;
            int selectType = -1;
            if (selectCount != 0)
            {
                TreeGridNode node = treeGridView1.SelectedRows[0] as TreeGridNode;
                if (node != null)
                {
                    selectType = node.ImageIndex;
                }
            }
            選択した項目を削除するToolStripMenuItem.Enabled = selectCount != 0;
            名前を変更ToolStripMenuItem.Enabled = (selectCount == 1) && (selectType == 2);
            この放送の過去ログを開くToolStripMenuItem.Enabled = (selectCount == 1) && (selectType == 4);
            iDをコピーToolStripMenuItem.Enabled = (selectCount == 1);
            nameをコピーToolStripMenuItem.Enabled = (selectCount == 1);
            dataをコピーToolStripMenuItem.Enabled = (selectCount == 1);


        }

        /// <summary>
        /// Runs the same empty-selection check as the delete menu item before deleting.
        /// </summary>
        private void treeGridView1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (treeGridView1.SelectedRows.Count == 0)
                {
                    return;
                }

                deleteSelectedItem();
            }
        }

        private void treeGridView1_NodeCollapsed(object sender, CollapsedEventArgs e)
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Clearing the children on collapse means the next expand queries the store again, which
        /// matches VirtualNodes in the designer.
        /// </summary>
        private void treeGridView1_NodeCollapsing(object sender, CollapsingEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            System.Windows.Forms.Application.DoEvents();
            e.Node.ClearNodes();
        }

        private void treeGridView1_NodeExpanded(object sender, ExpandedEventArgs e)
        {
            _working = false;
            StatusText = "";
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Picks the child builder from the node's ImageIndex. A comment node (3) gets no children.
        /// The ID is recorded under index Level-1, so a top-level community is stored in
        /// topicPath[0].
        /// </summary>
        private void treeGridView1_NodeExpanding(object sender, ExpandingEventArgs e)
        {
            if (_working)
                return;

            _working = true;
            StatusText = "ノードを展開中。しばらくお待ちください。";
            this.Cursor = Cursors.WaitCursor;
            System.Windows.Forms.Application.DoEvents();
            if (e.Node.ImageIndex == 0)
            {
                this.buildCommunityUChild(e.Node);
            }
            else if (e.Node.ImageIndex == 1)
            {
                this.buildCommunityLChild(e.Node);
            }
            else if (e.Node.ImageIndex == 2)
            {
                this.buildUserChild(e.Node);
            }
            else if (e.Node.ImageIndex == 4)
            {
                this.buildLiveChild(e.Node);
            }
            else if (e.Node.ImageIndex == 3)
            {
                e.Node.ClearNodes();
            }
            topicPath[e.Node.Level - 1] = e.Node.Cells[0].Value.ToString();
        }

        /// <summary>
        /// Merges clsDatabase's user rows with userDAO's rows for the community whose ID is in the
        /// root's cell 0, then sorts them. Each row is tinted by Attribute1: 0 gives white, and
        /// anything else is cast to int as an ARGB value. A result equal to Color.Transparent falls
        /// back to the form's BackColor. Cell 0 keeps the grid's default colour, so the tree column
        /// stays untinted.
        /// </summary>
        private void buildCommunityUChild(TreeGridNode root)
        {

            List<ManagingData> md = new List<ManagingData>(clsDatabase.GetUserManageData(root.Cells[0].Value.ToString(),
                userDAO.GetUserManageData(root.Cells[0].Value.ToString())
                ));
            md.Sort(_sorter.Comparison);

            foreach (ManagingData data in md)
            {
                TreeGridNode node = root.Nodes.Add(new object[] { data.Id, data.Value1, data.Value2 });
                node.Cells[0].Style.BackColor = treeGridView1.DefaultCellStyle.BackColor;
                if ((long)data.Attribute1 == 0)
                {
                    node.DefaultCellStyle.BackColor = Color.White;
                }
                else
                {
                    node.DefaultCellStyle.BackColor = Color.FromArgb((int)((long)data.Attribute1));
                }

                if (node.DefaultCellStyle.BackColor.ToArgb() == Color.Transparent.ToArgb())
                {
                    node.DefaultCellStyle.BackColor = this.BackColor;
                }

                node.ImageIndex = 2;//status_online.png
                node.ContextMenuStrip = contextMenuStrip1;

            }
        }
        /// <summary>
        /// Adds the community's lives as image 4 nodes, which the expand handler later opens with
        /// buildLiveChild.
        /// </summary>
        private void buildCommunityLChild(TreeGridNode root)
        {
            List<ManagingData> md = new List<ManagingData>(clsDatabase.GetLiveManageData(root.Cells[0].Value.ToString()));
            md.Sort(_sorter.Comparison);
            foreach (ManagingData data in md)
            {
                TreeGridNode node = root.Nodes.Add(new object[] { data.Id, data.Value1, data.Value2 });
                node.ImageIndex = 4;//tag_blue.png
                node.ContextMenuStrip = contextMenuStrip1;

            }
        }
        /// <summary>
        /// Queries comments by user ID and by the parent community ID, so a user node must always
        /// have a community parent.
        /// </summary>
        private void buildUserChild(TreeGridNode root)
        {
            string userid = root.Cells[0].Value.ToString();
            string comid = root.Parent.Cells[0].Value.ToString();
            List<ManagingData> md = new List<ManagingData>(clsDatabase.GetChatManageData(userid, comid));
            md.Sort(_sorter.Comparison);
            foreach (ManagingData data in md)
            {
                TreeGridNode node = root.Nodes.Add(new object[] { data.Id, data.Value1, data.Value2 });
                node.ImageIndex = 3;//comment.png
                node.ContextMenuStrip = contextMenuStrip1;

            }
        }
        /// <summary>
        /// The lid is the text before the first ':' in the live row's Name cell; for example,
        /// "abc:xyz" gives "abc". The thread comes from cell 0. userDAO then adds its data to
        /// clsDatabase's rows, and a row is tinted only when its Attribute1 is a long.
        /// </summary>
        private void buildLiveChild(TreeGridNode root)
        {
            ManagingData[] mdarray = clsDatabase.GetChatLiveManageData(root.Cells[1].Value.ToString().Split(new char[] { ':' })[0], root.Cells[0].Value.ToString());
            List<ManagingData> md = new List<ManagingData>(userDAO.GetChatLiveManageData(mdarray));
            md.Sort(_sorter.Comparison);
            foreach (ManagingData data in md)
            {
                TreeGridNode node = root.Nodes.Add(new object[] { data.Id, data.Value1, data.Value2 });
                if (data.Attribute1 is long)
                {
                    node.Cells[0].Style.BackColor = treeGridView1.DefaultCellStyle.BackColor;
                    node.DefaultCellStyle.BackColor = Color.FromArgb((int)((long)data.Attribute1));


                    if (node.DefaultCellStyle.BackColor.ToArgb() == Color.Transparent.ToArgb())
                    {
                        node.DefaultCellStyle.BackColor = this.BackColor;
                    }
                }

                node.ImageIndex = 3;//comment.png
                node.ContextMenuStrip = contextMenuStrip1;

            }
        }

        /// <summary>
        /// Shared by every builder, so one column choice orders both the top level and all expanded
        /// children.
        /// </summary>
        private clsDatabase.ManagingDataSorter _sorter;

        /// <summary>
        /// The previous column is found through _sorter.SortMethod, and its header glyph is cleared
        /// before the new column is set and the tree is rebuilt.
        /// </summary>
        private void treeGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            treeGridView1.Columns[_sorter.SortMethod].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
            _sorter.SetSortColumn(e.ColumnIndex);
            buildNodes();
        }

        /// <summary>
        /// The file name must start with "name" or "database". A "database" file goes through
        /// clsDatabase.Import_Valrodex. The version check then decides whether userDAO imports it
        /// as well, so a "name" file reaches only userDAO, and only when its version is below 3.
        /// </summary>
        private void リストアToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog odlg = new OpenFileDialog();
            odlg.DefaultExt = ".ansqlite";
            odlg.Filter = "アンコちゃんデータベース(*.ansqlite;*.sqlite)|*.ansqlite;*.sqlite";

            if (odlg.ShowDialog() == DialogResult.OK)
            {
                if (MessageBox.Show("古いデータは新しいデータに上書きされます。インポートを実行してよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    string fname = odlg.FileName;
                    string filename = Path.GetFileName(fname);
                    if (!(filename.StartsWith("name") || filename.StartsWith("database")))
                    {
                        MessageBox.Show("インポート元のファイル名はnameか、databaseで始まっている必要があるよ！", "ごめんなさい");
                        return;
                    }
                    running r = new running("データベースのインポート", "インポートしてます。しばらくお待ちください。", setting.progressPosition, null);
                    // Starts as Success, so a file that skips the clsDatabase import reports
                    // success. The delegate assigns it, and the status line reads it after Show
                    // returns.
                    clsDatabase.ImportResult result = clsDatabase.ImportResult.Success;
                    StatusText = "処理中…";
                    r.Show(this, delegate ()
                    {
                        if (!filename.StartsWith("name"))
                        {
                            result = clsDatabase.Import_Valrodex(fname);
                        }
                        if (clsDatabase.getVersion(fname) < 3)
                        {
                            userDAO.Import_Valrodex(odlg.FileName);
                        }
                    });
                    StatusText = result == clsDatabase.ImportResult.Success ? "データベースのインポートに成功しました。" : clsDatabase.convResultCode(result) + ":データベースのインポートに失敗しました。";
                    buildNodes();
                    updateDBState();
                }
            }

        }

        /// <summary>
        /// Uses the same close, copy and reopen sequence as the name export, applied to the
        /// clsDatabase file. The default name starts with "database", which the import command
        /// accepts.
        /// </summary>
        private void エクスポートToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog odlg = new SaveFileDialog();
            odlg.DefaultExt = ".ansqlite";
            odlg.FileName = string.Format("{0}_{1:yyyyMMddHHmmss}.ansqlite", "database", DateTime.Now);
            odlg.Filter = "データベース(*.ansqlite)|*.ansqlite";
            if (odlg.ShowDialog() == DialogResult.OK)
            {
                running r = new running("データベースのエクスポート", "エクスポートしてます。しばらくお待ちください。", setting.progressPosition, null);
                r.Show(this, delegate ()
                {
                    clsDatabase._Finalize();
                    File.Copy(clsDatabase.DBpath(), odlg.FileName, true);
                    clsDatabase.Initialize();
                });
                StatusText = "おわりました";
            }

        }

        /// <summary>
        /// The lid is the part of cell 1 before ':' and the thread is cell 0 parsed as an int. The
        /// server flag is true only when the hidden combo box is at index 1.
        /// </summary>
        private void この放送の過去ログを開くToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeGridView1.SelectedRows.Count != 1)
            {
                return;
            }
            TreeGridNode node = (TreeGridNode)treeGridView1.SelectedRows[0];
            if (node.ImageIndex == 4)
            {
                string lid = node.Cells[1].Value.ToString().Split(new char[] { ':' })[0];
                string thread = node.Cells[0].Value.ToString();
                OnOpenLive(int.Parse(thread), lid, this.toolStripComboBox1.SelectedIndex == 1);
            }
        }

        /// <summary>
        /// The three copy handlers each require exactly one selected row and put cell 0, 1 or 2 of
        /// that row on the clipboard.
        /// </summary>
        private void iDをコピーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeGridView1.SelectedRows.Count != 1)
            {
                return;
            }
            TreeGridNode node = (TreeGridNode)treeGridView1.SelectedRows[0];
            Clipboard.SetText(node.Cells[0].Value.ToString());
        }

        private void nameをコピーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeGridView1.SelectedRows.Count != 1)
            {
                return;
            }
            TreeGridNode node = (TreeGridNode)treeGridView1.SelectedRows[0];
            Clipboard.SetText(node.Cells[1].Value.ToString());
        }

        private void dataをコピーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeGridView1.SelectedRows.Count != 1)
            {
                return;
            }
            TreeGridNode node = (TreeGridNode)treeGridView1.SelectedRows[0];
            Clipboard.SetText(node.Cells[2].Value.ToString());
        }

        /// <summary>
        /// Runs only on Yes. After the progress window returns, the status is set directly on the
        /// label and the tree and counts are rebuilt. The anonymous-user and all-comment commands
        /// below follow the same pattern.
        /// </summary>
        private void すべてのユーザを削除するToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "本当に削除してもいいですの？", "確認", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                running r = new running("削除", "削除中です。しばらくお待ちください。", setting.progressPosition, null);
                r.Show(this, delegate ()
                {
                    this.userDAO.DeleteAllUser();
                });
                toolStripStatusLabel1.Text = "削除が終了しました";
                buildNodes();
                updateDBState();
            }
        }

        private void 匿名ユーザを削除するToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "本当に削除してもいいですの？", "確認", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                running r = new running("削除", "削除中です。しばらくお待ちください。", setting.progressPosition, null);
                r.Show(this, delegate ()
                {
                    this.userDAO.DeleteAll184User();
                });
                toolStripStatusLabel1.Text = "削除が終了しました";
                buildNodes();
                updateDBState();
            }
        }

        private void すべてのコメントを削除するToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "本当に削除してもいいですの？", "確認", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                running r = new running("削除", "削除中です。しばらくお待ちください。", setting.progressPosition, null);
                r.Show(this, delegate ()
                {
                    clsDatabase.DeleteAllComment();
                });
                toolStripStatusLabel1.Text = "削除が終了しました";
                buildNodes();
                updateDBState();
            }
        }

        /// <summary>
        /// Copies the clsDatabase file beside itself as the original name plus "_" and a
        /// yyyyMMddHHmmss stamp with .ansqlite, then reopens it and deletes every comment from the
        /// live file. File.Copy here does not overwrite, so an existing copy with the same stamp
        /// throws and is reported as the in-use message.
        /// </summary>
        private void データベース複製ユーザだけ残すToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("ファイル名のリネームして、コメントを消しますがよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                bool success = true;
                StatusText = "処理中…";
                clsDatabase._Finalize();
                userDAO._Finalize();


                string file = clsDatabase.DBpath();
                string filename = Path.Combine(Path.GetDirectoryName(file), string.Format("{0}_{1:yyyyMMddHHmmss}.ansqlite", Path.GetFileNameWithoutExtension(file), DateTime.Now));

                try
                {
                    File.Copy(file, filename);

                    clsDatabase.Initialize();
                    clsDatabase.DeleteAllComment();
                }
                catch
                {
                    success = false;
                }
                // Both stores are reopened, whether or not the copy succeeded, for the rebuild
                // and state below.
                clsDatabase.Initialize();
                userDAO.Initialize();

                if (success)
                {
                    MessageBox.Show("初期化が完了しました。");
                }
                else
                {
                    MessageBox.Show("別のプログラムがデータベースを使用中です。");
                }
                buildNodes();
                updateDBState();
            }
        }
    }
}
