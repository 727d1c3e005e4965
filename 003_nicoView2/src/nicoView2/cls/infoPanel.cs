/*
 * A one-line notice strip that shows one notice at a time from _list, with a banner, a title and a
 * close mark, and steps to the next notice on each timer tick. Notices come from AddNotice or from
 * XML read from a file or a URL; UpdateStatus drops expired ones and uses the click history in
 * _listStatus to decide which stay visible. LoadSetting fills that history and must run before
 * notices are loaded for it to apply, and SaveSetting writes back the titles and click times of
 * clicked notices. Clicking a notice raises infoclick, opens a FormMemo window or a web link, then
 * hides it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

namespace nicoView2.cls
{
    public class infoPanel : System.Windows.Forms.UserControl
    {
        #region コードジェネレータで生成された部分

        /// <summary>
        /// Raised by clickLink when the displayed notice carries a tag; the tag itself is passed as
        /// the event data.
        /// </summary>
        public event infoClickEventHandler infoclick;

        /// <summary>
        /// Sets the normal wait between ticks. Clicks and loads shorten timer1.Interval for one
        /// tick, and each tick puts it back to this value.
        /// </summary>
        public int interval
        {
            get
            {
                return _interval;
            }
            set
            {
                timer1.Interval = value;
                _interval = value;
            }
        }

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel infoFlow;
        private System.Windows.Forms.Label infoTitle;
        private System.Windows.Forms.Button prevInfo;
        private System.Windows.Forms.Button nextInfo;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label infoLink;

        /// <summary>
        /// Click history read by LoadSetting: only dispTitle and lastClick are set, and
        /// UpdateStatus matches notices to it by title.
        /// </summary>
        private List<infoItem> _listStatus = new List<infoItem>();
        /// <summary>
        /// When false, the close mark is hidden on every notice shown.
        /// </summary>
        public bool CommunityMember = true;
        /// <summary>
        /// Notices accepted by UpdateStatus, in load order; hidden ones stay here so SaveSetting
        /// can still record their clicks.
        /// </summary>
        private List<infoItem> _list = new List<infoItem>();
        private int _interval = 60000;
        #endregion
        public infoPanel()
        {
            InitializeComponent();
            this.Visible = false;
        }
        /// <summary>
        /// The visible flag set here is overwritten by UpdateStatus; an expired notice is not
        /// added, but the display is still refreshed.
        /// </summary>
        public void AddNotice(infoItem item)
        {
            item.isVisible = true;
            if (UpdateStatus(item))
            {
                _list.Add(item);
            }
            dispInfo();
        }
        private void Oninfoclick(infoClickEventArgs e)
        {
            if (infoclick != null)
                infoclick(this, e);
        }
        /// <summary>
        /// Position among the visible notices only, not in _list; dispInfo wraps it into range
        /// before use.
        /// </summary>
        public int dispIndex = 0;
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Restores the normal interval after any one-off short wait.
            timer1.Interval = _interval;
            dispIndex++;
            dispInfo();
        }
        private void dispInfo()
        {
            if (_list.Count == 0)
            {
                this.Visible = false;
                return;
            }
            // Deferred query, so each Count call filters _list again; the arrows show only when
            // more than one notice is visible.
            var visibleItems = _list.Where(c => c.isVisible);
            if (visibleItems.Count() == 0)
            {
                this.Visible = false;
                return;
            }
            else
            {
                this.Visible = true;
                if (visibleItems.Count() > 1)
                {
                    prevInfo.Visible = true;
                    nextInfo.Visible = true;
                }
                else
                {
                    prevInfo.Visible = false;
                    nextInfo.Visible = false;
                }
            }
            // Wraps around: with 3 visible, index 3 becomes 0 and -1 becomes 2. A larger overshoot
            // also goes to 0, not to the remainder.
            if (dispIndex > visibleItems.Count() - 1)
            {
                dispIndex = 0;
            }
            else if (dispIndex < 0)
            {
                dispIndex = visibleItems.Count() - 1;
            }

            dispInfo(visibleItems.ToArray()[dispIndex]);

        }
        /// <summary>
        /// Shows one notice and stores it in infoLink.Tag, which is how the click handlers know
        /// which notice is on screen.
        /// </summary>
        private void dispInfo(infoItem _item)
        {
            if (string.IsNullOrEmpty(_item.bannerUrl))
            {
                pictureBox1.Visible = false;
            }
            else
            {
                // LoadAsync returns before the image is downloaded.
                pictureBox1.LoadAsync(_item.bannerUrl);
                pictureBox1.Visible = true;
            }
            if (string.IsNullOrEmpty(_item.dispTitle))
            {
                infoTitle.Visible = false;
            }
            else
            {
                infoTitle.Text = _item.dispTitle;
                infoTitle.Visible = true;
            }
            infoLink.Visible = CommunityMember;
            // A notice with body text opens a window when clicked, so the tooltip says so;
            // otherwise the tooltip shows the link it opens.
            if (!string.IsNullOrEmpty(_item.dispText))
            {
                toolTip1.SetToolTip(infoTitle, "ウインドウを開きます");
                toolTip1.SetToolTip(pictureBox1, "ウインドウを開きます");
            }
            else
            {
                toolTip1.SetToolTip(infoTitle, _item.linkUrl);
                toolTip1.SetToolTip(pictureBox1, _item.linkUrl);
            }
            infoLink.Tag = _item;
        }
        /// <summary>
        /// The single memo window; null when none is open, so a further click reuses the open
        /// window instead of opening another.
        /// </summary>
        private FormMemo _form = null;
        private void dispForm(infoItem item)
        {
            if (_form == null)
            {
                _form = new FormMemo();
                _form.FormClosing += _form_FormClosing;
                // An installed notice shows its installed text under a fixed title in place of its
                // normal text.
                if (item.installed)
                {
                    _form.title.Text = "インストールが確認できました";
                    _form.textBox1.Text = item.installeddispText;
                }
                else
                {
                    _form.title.Text = item.dispTitle;
                    _form.textBox1.Text = item.dispText;
                }
                if (!string.IsNullOrEmpty(item.linkUrl))
                {
                    _form.linkLabel1.Links.Clear();
                    _form.linkLabel1.Links.Add(16, 6, item.linkUrl);
                    _form.linkLabel1.Visible = true;
                }
                else
                {
                    _form.linkLabel1.Visible = false;

                }
                _form.Show(this.Parent);
            }
            else
            {
                // An open window gets only the title and body of the new notice; the link label
                // and the installed text are left as they were.
                _form.title.Text = item.dispTitle;
                _form.textBox1.Text = item.dispText;
                if (!_form.Visible)
                {
                    _form.Visible = true;
                }
            }
            // Puts the caret at the start of the body text.
            _form.textBox1.SelectionStart = 0;


        }

        private void _form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unhooks and forgets the window, so the next dispForm builds a fresh one.
            _form.FormClosing -= _form_FormClosing;
            _form = null;
        }

        /// <summary>
        /// Acts on the notice in infoLink.Tag, checked in order: a tag raises infoclick, body text
        /// (or installed text once installed) opens the window, and anything else opens linkUrl.
        /// Afterwards the notice is stamped and hidden, so UpdateStatus can keep it hidden on later
        /// loads.
        /// </summary>
        private void clickLink()
        {
            infoItem item = (infoItem)infoLink.Tag;
            if (item == null)
            {
                // Nothing on screen: the next tick comes in 3 s to redraw.
                timer1.Interval = 3000;
                return;
            }
            if (item.tag != null)
            {
                Oninfoclick((infoClickEventArgs)item.tag);
            }
            else
            {
                if (!string.IsNullOrEmpty(item.dispText) || (!string.IsNullOrEmpty(item.installeddispText) && item.installed))
                {//タイトルバナークリック
                    dispForm(item);
                }
                else
                {
                    // The link is opened on a pool thread, and any failure to start it is dropped.
                    System.Threading.ThreadPool.QueueUserWorkItem((object obj) =>
                    {
                        try
                        {
                            if (isWebUrl(item.linkUrl))
                            {
                                System.Diagnostics.Process.Start(item.linkUrl);
                            }
                        }
                        catch (Exception ex) { }
                    }, null);
                }
            }
            item.lastClick = DateTime.Now;
            // The notices after it move up one, so the next tick shows the one that took its place.
            if (item.isVisible) dispIndex--;
            item.isVisible = false;
            //大？　ウエイトを加えて被り防止
            timer1.Interval = 3000;
        }
        /// <summary>
        /// True only for an absolute http or https URL; anything else, including an empty or
        /// relative string, is never passed to Process.Start.
        /// </summary>
        private static bool isWebUrl(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
        /// <summary>
        /// Wrapping past either end is left to dispInfo.
        /// </summary>
        private void nextInfo_Click(object sender, EventArgs e)
        {
            dispIndex++;
            dispInfo();
        }
        private void prevInfo_Click(object sender, EventArgs e)
        {
            dispIndex--;
            dispInfo();
        }
        /// <summary>
        /// Writes one item per notice that has a click time; notices not clicked in this session
        /// and not carried over by UpdateStatus are left out, so their history is dropped. Any
        /// failure is caught.
        /// </summary>
        public void SaveSetting(string fname)
        {
            try
            {
                XElement _info = new XElement("root");
                foreach (infoItem item in _list.Where(c => c.lastClick != DateTime.MinValue))
                {
                    _info.Add(new XElement("item",
                        new XElement("dispTitle", item.dispTitle),
                        new XElement("lastClick", item.lastClick)
                        )
                    );
                }
                try
                {
                    _info.Save(fname);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(fname + "の書き込みで失敗");
                }
            }
            catch { }
        }
        /// <summary>
        /// Replaces the click history only when the file exists; a parse error stops the loop and
        /// keeps the entries read so far. A missing lastClick falls back to the MinValue text,
        /// which Parse reads back.
        /// </summary>
        public void LoadSetting(string fname)
        {
            try
            {
                if (File.Exists(fname))
                {
                    XElement xml = XElement.Load(fname); //外部ファイルを読み込む。
                    _listStatus.Clear();
                    foreach (XElement item in xml.Elements("item"))
                    {
                        infoItem _item = new infoItem();
                        _item.dispTitle = GartaRex.Utility.getLinqStr(item.Element("dispTitle"), "");
                        _item.lastClick = DateTime.Parse(GartaRex.Utility.getLinqStr(item.Element("lastClick"), DateTime.MinValue.ToString()));
                        _listStatus.Add(_item);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Empties the notices but keeps the click history; the display is not redrawn until the
        /// next dispInfo.
        /// </summary>
        public void clear()
        {
            _list.Clear();
        }
        /// <summary>
        /// A missing file still redraws; the 1 s wait brings the first tick, which steps to the
        /// next notice, soon after loading.
        /// </summary>
        public void LoadNotifyLocal(string fname)
        {
            try
            {
                if (File.Exists(fname))
                {
                    XElement xml = XElement.Load(fname); //外部ファイルを読み込む。
                    LoadNotify(xml);
                }
                dispInfo();
                timer1.Interval = 1000;
            }
            catch { }
        }
        /// <summary>
        /// Builds a notice from each item element; missing elements become empty strings.
        /// </summary>
        private void LoadNotify(XElement xmldoc)
        {
            foreach (XElement item in xmldoc.Elements("item"))
            {
                infoItem _item = new infoItem();
                _item.dispTitle = GartaRex.Utility.getLinqStr(item.Element("dispTitle"), "");
                _item.dispText = GartaRex.Utility.getLinqStr(item.Element("dispText"), "");
                if (!string.IsNullOrEmpty(_item.dispText))
                {
                    // Turns bare line feeds into CR LF so the multi-line TextBox in the memo
                    // window breaks lines.
                    _item.dispText = _item.dispText.Replace("\n", "\r\n");
                }
                _item.linkUrl = GartaRex.Utility.getLinqStr(item.Element("linkUrl"), "");
                _item.bannerUrl = GartaRex.Utility.getLinqStr(item.Element("bannerUrl"), "");
                // A missing limit gives MinValue, which UpdateStatus treats as no limit.
                _item.limit = DateTime.Parse(GartaRex.Utility.getLinqStr(item.Element("limit"), DateTime.MinValue.ToString()));
                _item.lifeCycle = GartaRex.Utility.getLinqStr(item.Element("lifeCycle"), "");
                _item.installedlifeCycle = GartaRex.Utility.getLinqStr(item.Element("installedlifeCycle"), "");
                _item.installeddispText = GartaRex.Utility.getLinqStr(item.Element("installeddispText"), "");
                if (!string.IsNullOrEmpty(_item.installeddispText))
                {
                    _item.installeddispText = _item.installeddispText.Replace("\n", "\r\n");
                }
                _item.googleplayid = GartaRex.Utility.getLinqStr(item.Element("googleplayid"), "");
                if (UpdateStatus(_item))
                {
                    _list.Add(_item);
                    // Stamping it here lets SaveSetting record it; on later runs UpdateStatus
                    // copies that stamp in, so this branch is skipped.
                    if (_item.lifeCycle == "v" && _item.lastClick == DateTime.MinValue) //バージョン確認は最初の一回だけ
                    {
                        _item.lastClick = DateTime.Now;
                        _item.isVisible = false;
                        dispForm(_item);
                    }
                }
            }
        }
        /// <summary>
        /// Fetches on a pool thread, and DoInvoke brings loading the notices and the display refresh back to this control.
        /// The 5 s wait gives the fetch time before the next tick.
        /// </summary>
        public void LoadNotifyUrl(string url)
        {
            timer1.Interval = 5000;
            ThreadPool.QueueUserWorkItem((object obj) =>
            {
                try
                {
                    string _txt = GartaRex.Utility.GetResponseText2(url);
                    XElement xml = null;
                    if (!string.IsNullOrEmpty(_txt))
                    {
                        xml = XElement.Parse(_txt); //外部ファイルを読み込む。
                    }
                    GartaRex.Utility.DoInvoke(() =>
                    {
                        // The notices join the list, and a version notice opens its window, on this control's thread.
                        if (xml != null) LoadNotify(xml);
                        dispInfo();
                    }, this);
                }
                catch (Exception ex) { }
            }, null);
        }
        /// <summary>
        /// Returns false only for a notice whose limit has passed; otherwise the notice is kept,
        /// and isVisible is set from the first history entry with the same title. lifeCycle ""
        /// always shows, "d" and "w" show again once 1 or 7 days have passed since the recorded
        /// click, "o" and "v" stay hidden, and any other code stays hidden. A notice with no
        /// history is visible.
        /// </summary>
        public bool UpdateStatus(infoItem item)
        {
            if (item.limit != DateTime.MinValue && item.limit < DateTime.Now)
                return false;
            for (int i = 0; i < _listStatus.Count; i++)
            {
                infoItem _item = _listStatus[i];
                if (_item.dispTitle.Equals(item.dispTitle))
                {
                    item.isVisible = false;
                    switch (item.lifeCycle)
                    {
                        case "":
                            //常に表示
                            item.isVisible = true;
                            break;
                        case "d":
                            // Example: clicked yesterday at 10:00 and checked today at 11:00;
                            // 10:00 today is earlier than now, so it shows again.
                            if (_item.lastClick.AddDays(1) < DateTime.Now)
                            {
                                item.isVisible = true;
                            }
                            else
                            {
                                // Carrying the old click over keeps its record in SaveSetting
                                // while the notice stays hidden.
                                item.lastClick = _item.lastClick;
                            }
                            break;
                        case "w":
                            if (_item.lastClick.AddDays(7) < DateTime.Now)
                            {
                                item.isVisible = true;
                            }
                            else
                            {
                                item.lastClick = _item.lastClick;
                            }
                            break;
                        case "o":
                            item.lastClick = _item.lastClick;
                            break;
                        case "v":
                            item.lastClick = _item.lastClick;
                            break;
                        default:
                            break;
                    }
                    return true;
                }
            }
            item.isVisible = true;
            return true;
        }
        private string _browserName;
        private bool _browserCookiePathSet;
        private bool _allBrowser;
        private string _browserCookiePath;
        public void setCookieInfo(string browserName, bool allBrowser, bool browserCookiePathSet, string browserCookiePath)
        {
            _browserName = browserName;
            _allBrowser = allBrowser;
            _browserCookiePathSet = browserCookiePathSet;
            _browserCookiePath = browserCookiePath;
        }

        private void infoTitle_Click(object sender, EventArgs e)
        {
            clickLink();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            clickLink();
        }

        /// <summary>
        /// The close mark hides the notice without opening anything; the 500 ms wait brings the
        /// next notice up soon, and with nothing on screen the next tick comes in 1 s.
        /// </summary>
        private void infoLink_Click(object sender, EventArgs e)
        {
            infoItem item = (infoItem)infoLink.Tag;
            if (item == null)
            {
                timer1.Interval = 1000;
                return;
            }
            //大？　ウエイトを加えて被り防止
            item.lastClick = DateTime.Now;
            // The notices after it move up one, so the next tick shows the one that took its place.
            if (item.isVisible) dispIndex--;
            item.isVisible = false;
            timer1.Interval = 500;

        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.infoFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.prevInfo = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.infoTitle = new System.Windows.Forms.Label();
            this.infoLink = new System.Windows.Forms.Label();
            this.nextInfo = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.infoFlow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // infoFlow
            // 
            this.infoFlow.Controls.Add(this.prevInfo);
            this.infoFlow.Controls.Add(this.pictureBox1);
            this.infoFlow.Controls.Add(this.infoTitle);
            this.infoFlow.Controls.Add(this.infoLink);
            this.infoFlow.Controls.Add(this.nextInfo);
            this.infoFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoFlow.Location = new System.Drawing.Point(0, 0);
            this.infoFlow.Margin = new System.Windows.Forms.Padding(0);
            this.infoFlow.Name = "infoFlow";
            this.infoFlow.Size = new System.Drawing.Size(543, 20);
            this.infoFlow.TabIndex = 1;
            // 
            // prevInfo
            // 
            this.prevInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.prevInfo.Location = new System.Drawing.Point(0, 0);
            this.prevInfo.Margin = new System.Windows.Forms.Padding(0);
            this.prevInfo.Name = "prevInfo";
            this.prevInfo.Size = new System.Drawing.Size(18, 18);
            this.prevInfo.TabIndex = 2;
            this.prevInfo.Text = "<";
            this.toolTip1.SetToolTip(this.prevInfo, "前に戻って表示します");
            this.prevInfo.UseVisualStyleBackColor = true;
            this.prevInfo.Visible = false;
            this.prevInfo.Click += new System.EventHandler(this.prevInfo_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Location = new System.Drawing.Point(18, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(73, 18);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // infoTitle
            // 
            this.infoTitle.AutoSize = true;
            this.infoTitle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.infoTitle.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.infoTitle.Location = new System.Drawing.Point(94, 0);
            this.infoTitle.MinimumSize = new System.Drawing.Size(0, 18);
            this.infoTitle.Name = "infoTitle";
            this.infoTitle.Size = new System.Drawing.Size(112, 18);
            this.infoTitle.TabIndex = 0;
            this.infoTitle.Text = "表示するものがありません";
            this.infoTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.infoTitle.Click += new System.EventHandler(this.infoTitle_Click);
            // 
            // infoLink
            // 
            this.infoLink.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.infoLink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.infoLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.infoLink.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.infoLink.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.infoLink.ForeColor = System.Drawing.Color.HotPink;
            this.infoLink.Location = new System.Drawing.Point(209, 0);
            this.infoLink.Margin = new System.Windows.Forms.Padding(0);
            this.infoLink.Name = "infoLink";
            this.infoLink.Size = new System.Drawing.Size(18, 18);
            this.infoLink.TabIndex = 4;
            this.infoLink.Text = "×";
            this.infoLink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.infoLink, "閉じる");
            this.infoLink.Click += new System.EventHandler(this.infoLink_Click);
            // 
            // nextInfo
            // 
            this.nextInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.nextInfo.Location = new System.Drawing.Point(227, 0);
            this.nextInfo.Margin = new System.Windows.Forms.Padding(0);
            this.nextInfo.Name = "nextInfo";
            this.nextInfo.Size = new System.Drawing.Size(18, 18);
            this.nextInfo.TabIndex = 2;
            this.nextInfo.Text = ">";
            this.toolTip1.SetToolTip(this.nextInfo, "次を表示します");
            this.nextInfo.UseVisualStyleBackColor = true;
            this.nextInfo.Visible = false;
            this.nextInfo.Click += new System.EventHandler(this.nextInfo_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 60000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // infoPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.infoFlow);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "infoPanel";
            this.Size = new System.Drawing.Size(543, 20);
            this.infoFlow.ResumeLayout(false);
            this.infoFlow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
    /// <summary>
    /// Event data for infoclick; clickLink casts a notice's tag to this type, so any tag set on a
    /// notice has to be one.
    /// </summary>
    public class infoClickEventArgs : EventArgs
    {
        public object items = null;
        public GartaRex.broadcast cast = null;
        public infoClickEventArgs(object items, GartaRex.broadcast cast)
        {
            this.items = items;
            this.cast = cast;
        }
    }
}
