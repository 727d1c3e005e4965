/*
 * Shows a borderless busy dialog while a given method runs on a thread-pool thread. Show displays
 * and places the form, queues the method, and then loops on the calling thread, waiting up to 100
 * ms at a time for a signal and calling Utility.ProcessMessage between waits. When the method
 * finishes, the wait handle is closed, the dialog is closed, and any exception the method threw is
 * thrown again to the caller. setProgress and setDescription move their update onto the form's
 * thread with Invoke when called from elsewhere.
 */
using System.Threading;
using System.Windows.Forms;

namespace GartaRex
{
    /// <summary>
    /// 処理中であることを示すダイアログボックスを表します。
    /// </summary>
    public class running : System.Windows.Forms.Form
    {
        private delegate void setDescription_delegate(string value);
        private delegate void setProgress_delegate(int value);
        public delegate void running_method();

        private ProgressPosition _position;
        /// <summary>
        /// Show closes this handle when it finishes, so each instance supports one Show(owner,
        /// method) call.
        /// </summary>
        private ManualResetEvent _manualResetEvent = new ManualResetEvent(false);

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label Description;
        public System.Windows.Forms.ProgressBar progressBar1;

        /// <summary>クラスのインスタンスを初期化</summary>
        public running(System.Drawing.Image background)
        {
            InitializeComponent();
            // A null image keeps the background image loaded by InitializeComponent.
            if (background != null) this.BackgroundImage = background;
        }
        /// <summary>クラスのインスタンスを初期化</summary>
        public running(string title, string message, ProgressPosition pos,
            System.Drawing.Image background = null)
            : this(background)
        {
            this.Text = title;
            this.Description.Text = message;
            // The position is only stored here; Show applies it after displaying the form.
            this._position = pos;
        }

        /// <summary>ビジーバーに進捗値を設定</summary>
        public void setProgress(int value)
        {
            // Invoke runs the same method on the form's thread and blocks the calling thread until
            // it returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new setProgress_delegate(this.setProgress), new object[] { value });
                return;
            }

            // The bar keeps its default 0 to 100 range, so a value outside it throws
            // ArgumentOutOfRangeException.
            this.progressBar1.Value = value;
        }

        /// <summary>メッセージテキストを設定</summary>
        public void setDescription(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setDescription_delegate(this.setDescription), new object[] { value });
                return;
            }

            this.Description.Text = value;
        }

        /// <summary>ダイアログボックスを表示</summary> 
        public void Show(Form owner, running_method method)
        {
            // In Marquee style the value does not show progress; the bar just animates.
            progressBar1.Value = 100;
            progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;

            this.TopMost = true;
            this.Show();

            this.SetPosition(_position);

            this._manualResetEvent.Reset();
            // method runs on a pool thread. It must touch the dialog only through setProgress or
            // setDescription. An exception it throws is kept and thrown again to the caller once
            // the dialog is closed.
            System.Runtime.ExceptionServices.ExceptionDispatchInfo error = null;
            ThreadPool.QueueUserWorkItem((object o) =>
            {
                try { method(); }
                catch (System.Exception e) { error = System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e); }
                _manualResetEvent.Set();
            });

            // A method that takes about one second gives roughly ten passes of this loop.
            while (!this._manualResetEvent.WaitOne(100, false))
                Utility.ProcessMessage();

            this._manualResetEvent.Close();
            this.Close();
            // ExceptionDispatchInfo.Throw keeps the original stack trace of the method's
            // exception.
            if (error != null)
                error.Throw();
        }

        /// <summary>
        /// ダイアログボックスがコントロールにあるものとして表示される
        /// 場所を取得または設定します。
        /// </summary>
        public void SetPosition(ProgressPosition pos)
        {
            // Places the form in the primary screen's working area; a value not listed here leaves
            // the position unchanged.
            switch (pos) {
                case ProgressPosition.bottomLeft:

                    // With a working area 1040 pixels high and a form 99 pixels high, Top becomes
                    // 941.
                    this.Top = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - this.Height;
                    this.Left = 0;
                    break;
                case ProgressPosition.bottomRight:

                    this.Top = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - this.Height;
                    this.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Width;
                    break;
                case ProgressPosition.topLeft:

                    this.Top = 0;
                    this.Left = 0;
                    break;
                case ProgressPosition.topRight:

                    this.Top = 0;
                    this.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Width;
                    break;
                case ProgressPosition.middleCenter:

                    // With a 1920-pixel-wide area and a 597-pixel-wide form, Left is 1323 / 2 =
                    // 661 after integer division.
                    this.Top = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
                    this.Left = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
                    break;
                case ProgressPosition.None:

                    // None hides the dialog, while the method still runs and the loop in Show
                    // still waits for it.
                    this.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// 使用しているリソースをすべて解放します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The event is disposed whether or not disposing is true; Show may already have closed
            // it, and disposing it again does not throw.
            if (this._manualResetEvent != null)
                this._manualResetEvent.Dispose();

            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form's BackColor matches TransparencyKey, so any part not covered by the background
        /// image or a control is see-through.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(running));
            this.Description = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();

            this.Description.AutoSize = true;
            this.Description.BackColor = System.Drawing.Color.White;
            this.Description.Font = new System.Drawing.Font("MS UI Gothic",
                                                            11.25F,
                                                            System.Drawing.FontStyle.Bold,
                                                            System.Drawing.GraphicsUnit.Point,
                                                            ((byte)(128)));
            this.Description.Location = new System.Drawing.Point(2, 83);
            this.Description.Name = "Description";
            this.Description.Size = new System.Drawing.Size(13, 15);
            this.Description.TabIndex = 0;
            this.Description.Text = " ";

            this.progressBar1.Location = new System.Drawing.Point(1, 70);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(596, 11);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 1;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SpringGreen;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(597, 99);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.Description);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "running";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.SpringGreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
