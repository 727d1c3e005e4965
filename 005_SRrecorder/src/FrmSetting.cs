/*
 * Builds a Windows Forms dialog for the recording options: the ffmpeg folder, an argument template
 * with $URL$, $OUTDIR$ and $OUTFILE$ placeholders, an output folder, an output file-name template,
 * and two checkboxes. The input controls are internal fields, so other code in the assembly can
 * reach them. The form's own handlers only change control text. The two browse buttons open folder
 * pickers that start at the current text, and the default button restores the argument and
 * file-name templates after a Yes/No confirmation.
 */
using valrodexPlugin2;
using GartaRex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;

namespace SRrecorder
{
  public class FrmSetting : Form
  {
    public Setting _setting;
    public IPluginHost _host;
    private IContainer components;
    private ContextMenuStrip contextMenuStrip1;
    private ContextMenuStrip contextMenuStrip2;
    private ToolStripMenuItem ブラウザも開くToolStripMenuItem;
    private ToolStripMenuItem コメントのみToolStripMenuItem;
    internal Timer timer1;
    private TabPage tabPage3;
    private Button button1;
    private ComboBox comboBox1;
    private Label label1;
    private Button button2;
    private CheckBox useCommunityAlert;
    internal ImageList imageList1;
    internal ImageList imageList2;
    private ContextMenuStrip contextMenuStrip3;
    private GroupBox group_recording;
    private Button button6;
    private Button button5;
    private Button button4;
    private Label label34;
    private Label label33;
    private Label label32;
    private Label label46;
    private Label label43;
    private Label label35;
    private Label label30;
    internal CheckBox recEnable;
    internal TextBox recOUTFILE;
    internal TextBox recOUTPATH;
    internal TextBox recParam;
    internal TextBox recExefilename;
    internal CheckBox NoexcludeHoshi;
    public int savtagKind = -1;

    public FrmSetting() => this.InitializeComponent();

    /// <summary>
    /// Flips the sender's check mark, then shows the DataGridViewColumn stored in its Tag only
    /// while the item is checked. A sender that is not a ToolStripMenuItem, or a Tag that is not a
    /// column, throws InvalidCastException at the casts.
    /// </summary>
    private void tool_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem) sender;
      DataGridViewColumn tag = (DataGridViewColumn) toolStripMenuItem.Tag;
      toolStripMenuItem.Checked = !toolStripMenuItem.Checked;
      tag.Visible = toolStripMenuItem.Checked;
    }

    private void button5_Click(object sender, EventArgs e)
    {
      // Answering No leaves both fields unchanged. Yes writes the same two templates that
      // Setting.loadSettings uses when no settings file exists, and leaves the ffmpeg and output
      // folders alone.
      if (MessageBox.Show("パラメータの内容を初期化します。いいですか？", "確認", MessageBoxButtons.YesNo) == DialogResult.No)
        return;
      this.recParam.Text = "-i \"$URL$\" -vcodec copy -acodec copy -absf aac_adtstoasc \"$OUTDIR$\\$OUTFILE$.mp4\"";
      this.recOUTFILE.Text = "(開始時間)_(live_id)_(room_name)";
    }

    private void button4_Click(object sender, EventArgs e)
    {
      FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
      folderBrowserDialog.Description = "ffmpegインストール場所";
      // The field holds a folder path, not an executable; cancelling the picker keeps the old
      // text.
      folderBrowserDialog.SelectedPath = this.recExefilename.Text;
      if (folderBrowserDialog.ShowDialog(this) == DialogResult.Cancel)
        return;
      this.recExefilename.Text = folderBrowserDialog.SelectedPath;
    }

    private void button6_Click(object sender, EventArgs e)
    {
      FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
      folderBrowserDialog.Description = "動画保管場所";
      folderBrowserDialog.SelectedPath = this.recOUTPATH.Text;
      if (folderBrowserDialog.ShowDialog(this) == DialogResult.Cancel)
        return;
      this.recOUTPATH.Text = folderBrowserDialog.SelectedPath;
    }

    /// <summary>
    /// The components container owns the image lists, context menus and timer created with it, so
    /// disposing it releases them.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = (IContainer) new Container();
      this.imageList2 = new ImageList(this.components);
      this.imageList1 = new ImageList(this.components);
      this.contextMenuStrip2 = new ContextMenuStrip(this.components);
      this.ブラウザも開くToolStripMenuItem = new ToolStripMenuItem();
      this.コメントのみToolStripMenuItem = new ToolStripMenuItem();
      this.tabPage3 = new TabPage();
      this.button2 = new Button();
      this.useCommunityAlert = new CheckBox();
      this.button1 = new Button();
      this.comboBox1 = new ComboBox();
      this.label1 = new Label();
      this.contextMenuStrip1 = new ContextMenuStrip(this.components);
      this.timer1 = new Timer(this.components);
      this.contextMenuStrip3 = new ContextMenuStrip(this.components);
      this.group_recording = new GroupBox();
      this.button6 = new Button();
      this.button5 = new Button();
      this.recOUTFILE = new TextBox();
      this.recOUTPATH = new TextBox();
      this.recParam = new TextBox();
      this.recExefilename = new TextBox();
      this.button4 = new Button();
      this.label34 = new Label();
      this.label33 = new Label();
      this.label32 = new Label();
      this.label46 = new Label();
      this.label43 = new Label();
      this.label35 = new Label();
      this.label30 = new Label();
      this.recEnable = new CheckBox();
      this.NoexcludeHoshi = new CheckBox();
      this.contextMenuStrip2.SuspendLayout();
      this.tabPage3.SuspendLayout();
      this.group_recording.SuspendLayout();
      this.SuspendLayout();
      this.imageList2.ColorDepth = ColorDepth.Depth16Bit;
      this.imageList2.ImageSize = new Size(64, 64);
      this.imageList2.TransparentColor = Color.Transparent;
      this.imageList1.ColorDepth = ColorDepth.Depth8Bit;
      this.imageList1.ImageSize = new Size(20, 20);
      this.imageList1.TransparentColor = Color.Transparent;
      this.contextMenuStrip2.Items.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.ブラウザも開くToolStripMenuItem,
        (ToolStripItem) this.コメントのみToolStripMenuItem
      });
      this.contextMenuStrip2.Name = "contextMenuStrip2";
      this.contextMenuStrip2.Size = new Size(139, 48);
      this.ブラウザも開くToolStripMenuItem.Name = "ブラウザも開くToolStripMenuItem";
      this.ブラウザも開くToolStripMenuItem.Size = new Size(138, 22);
      this.ブラウザも開くToolStripMenuItem.Text = "ブラウザも開く";
      this.コメントのみToolStripMenuItem.Name = "コメントのみToolStripMenuItem";
      this.コメントのみToolStripMenuItem.Size = new Size(138, 22);
      this.コメントのみToolStripMenuItem.Text = "コメントのみ";
      this.tabPage3.Controls.Add((Control) this.button2);
      this.tabPage3.Controls.Add((Control) this.useCommunityAlert);
      this.tabPage3.Controls.Add((Control) this.button1);
      this.tabPage3.Controls.Add((Control) this.comboBox1);
      this.tabPage3.Controls.Add((Control) this.label1);
      this.tabPage3.Location = new Point(4, 22);
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.Padding = new Padding(3);
      this.tabPage3.Size = new Size(478, 251);
      this.tabPage3.TabIndex = 2;
      this.tabPage3.Text = "コミュニティーアラート";
      this.tabPage3.UseVisualStyleBackColor = true;
      this.button2.Location = new Point(351, 31);
      this.button2.Name = "button2";
      this.button2.Size = new Size(96, 23);
      this.button2.TabIndex = 4;
      this.button2.Text = "csvで書き出し";
      this.button2.UseVisualStyleBackColor = true;
      this.useCommunityAlert.AutoSize = true;
      this.useCommunityAlert.Location = new Point(10, 12);
      this.useCommunityAlert.Name = "useCommunityAlert";
      this.useCommunityAlert.Size = new Size(169, 16);
      this.useCommunityAlert.TabIndex = 3;
      this.useCommunityAlert.Text = "コミュニティーアラートを使用する";
      this.useCommunityAlert.UseVisualStyleBackColor = true;
      this.button1.Location = new Point(264, 31);
      this.button1.Name = "button1";
      this.button1.Size = new Size(81, 23);
      this.button1.TabIndex = 2;
      this.button1.Text = "一覧取得";
      this.button1.UseVisualStyleBackColor = true;
      this.comboBox1.FormattingEnabled = true;
      this.comboBox1.Location = new Point(87, 33);
      this.comboBox1.Name = "comboBox1";
      this.comboBox1.Size = new Size(171, 20);
      this.comboBox1.TabIndex = 1;
      this.label1.AutoSize = true;
      this.label1.Location = new Point(7, 36);
      this.label1.Name = "label1";
      this.label1.Size = new Size(74, 12);
      this.label1.TabIndex = 0;
      this.label1.Text = "コミュニティーID";
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      this.contextMenuStrip1.Size = new Size(61, 4);
      this.timer1.Interval = 30000;
      this.contextMenuStrip3.Name = "contextMenuStrip3";
      this.contextMenuStrip3.Size = new Size(61, 4);
      this.group_recording.Controls.Add((Control) this.button6);
      this.group_recording.Controls.Add((Control) this.button5);
      this.group_recording.Controls.Add((Control) this.recOUTFILE);
      this.group_recording.Controls.Add((Control) this.recOUTPATH);
      this.group_recording.Controls.Add((Control) this.recParam);
      this.group_recording.Controls.Add((Control) this.recExefilename);
      this.group_recording.Controls.Add((Control) this.button4);
      this.group_recording.Controls.Add((Control) this.label34);
      this.group_recording.Controls.Add((Control) this.label33);
      this.group_recording.Controls.Add((Control) this.label32);
      this.group_recording.Controls.Add((Control) this.label46);
      this.group_recording.Controls.Add((Control) this.label43);
      this.group_recording.Controls.Add((Control) this.label35);
      this.group_recording.Controls.Add((Control) this.label30);
      this.group_recording.Location = new Point(4, 34);
      this.group_recording.Name = "group_recording";
      this.group_recording.Size = new Size(593, 139);
      this.group_recording.TabIndex = 7;
      this.group_recording.TabStop = false;
      this.group_recording.Text = "録画アプリケーション";
      this.button6.Location = new Point(523, 75);
      this.button6.Name = "button6";
      this.button6.Size = new Size(64, 23);
      this.button6.TabIndex = 36;
      this.button6.Text = "参照";
      this.button6.UseVisualStyleBackColor = true;
      this.button6.Click += new EventHandler(this.button6_Click);
      this.button5.Location = new Point(113, -2);
      this.button5.Name = "button5";
      this.button5.Size = new Size(64, 22);
      this.button5.TabIndex = 35;
      this.button5.Text = "デフォルト";
      this.button5.UseVisualStyleBackColor = true;
      this.button5.Click += new EventHandler(this.button5_Click);
      this.recOUTFILE.Location = new Point(86, 103);
      this.recOUTFILE.Name = "recOUTFILE";
      this.recOUTFILE.Size = new Size(213, 19);
      this.recOUTFILE.TabIndex = 34;
      this.recOUTFILE.Text = "(開始時間)_(live_id)_(room_name)";
      this.recOUTPATH.Location = new Point(86, 77);
      this.recOUTPATH.Name = "recOUTPATH";
      this.recOUTPATH.Size = new Size(431, 19);
      this.recOUTPATH.TabIndex = 34;
      this.recOUTPATH.Text = "I:\\radio";
      this.recParam.Location = new Point(86, 50);
      this.recParam.Name = "recParam";
      this.recParam.Size = new Size(430, 19);
      this.recParam.TabIndex = 34;
      this.recParam.Text = "$ffnpegDIR$\\ffmpeg.exe  -i \"$URL$\" -vcodec copy -acodec copy -absf aac_adtstoasc $OUTDIR$\\$OUTFILE$.mp4";
      this.recExefilename.Location = new Point(86, 22);
      this.recExefilename.Name = "recExefilename";
      this.recExefilename.Size = new Size(430, 19);
      this.recExefilename.TabIndex = 34;
      this.recExefilename.Text = "G:\\Appl\\ffmpeg-3.3.3-win64-static\\bin";
      this.button4.Location = new Point(523, 20);
      this.button4.Name = "button4";
      this.button4.Size = new Size(64, 23);
      this.button4.TabIndex = 33;
      this.button4.Text = "参照";
      this.button4.UseVisualStyleBackColor = true;
      this.button4.Click += new EventHandler(this.button4_Click);
      this.label34.AutoSize = true;
      this.label34.Location = new Point(6, 106);
      this.label34.Name = "label34";
      this.label34.Size = new Size(51, 12);
      this.label34.TabIndex = 0;
      this.label34.Text = "ファイル名";
      this.label33.AutoSize = true;
      this.label33.Location = new Point(6, 80);
      this.label33.Name = "label33";
      this.label33.Size = new Size(76, 12);
      this.label33.TabIndex = 0;
      this.label33.Text = "出力先フォルダ";
      this.label32.AutoSize = true;
      this.label32.Location = new Point(6, 53);
      this.label32.Name = "label32";
      this.label32.Size = new Size(49, 12);
      this.label32.TabIndex = 0;
      this.label32.Text = "パラメータ";
      this.label46.AutoSize = true;
      this.label46.Font = new Font("MS UI Gothic", 8f, FontStyle.Bold, GraphicsUnit.Point, (byte) 128);
      this.label46.ForeColor = Color.ForestGreen;
      this.label46.Location = new Point(11, 117);
      this.label46.Name = "label46";
      this.label46.Size = new Size(68, 11);
      this.label46.TabIndex = 0;
      this.label46.Text = "$OUTFILE$";
      this.label43.AutoSize = true;
      this.label43.Font = new Font("MS UI Gothic", 8f, FontStyle.Bold, GraphicsUnit.Point, (byte) 128);
      this.label43.ForeColor = Color.ForestGreen;
      this.label43.Location = new Point(11, 92);
      this.label43.Name = "label43";
      this.label43.Size = new Size(63, 11);
      this.label43.TabIndex = 0;
      this.label43.Text = "$OUTDIR$";
      this.label35.AutoSize = true;
      this.label35.Font = new Font("MS UI Gothic", 8f, FontStyle.Bold, GraphicsUnit.Point, (byte) 128);
      this.label35.ForeColor = Color.ForestGreen;
      this.label35.Location = new Point(11, 37);
      this.label35.Name = "label35";
      this.label35.Size = new Size(75, 11);
      this.label35.TabIndex = 0;
      this.label35.Text = "$ffmpegDIR$";
      this.label30.AutoSize = true;
      this.label30.Location = new Point(6, 25);
      this.label30.Name = "label30";
      this.label30.Size = new Size(74, 12);
      this.label30.TabIndex = 0;
      this.label30.Text = "ffmpegの場所";
      this.recEnable.AutoSize = true;
      this.recEnable.Location = new Point(6, 12);
      this.recEnable.Name = "recEnable";
      this.recEnable.Size = new Size(67, 16);
      this.recEnable.TabIndex = 8;
      this.recEnable.Text = "録画する";
      this.recEnable.UseVisualStyleBackColor = true;
      this.NoexcludeHoshi.AutoSize = true;
      this.NoexcludeHoshi.Location = new Point(178, 12);
      this.NoexcludeHoshi.Name = "NoexcludeHoshi";
      this.NoexcludeHoshi.Size = new Size(150, 16);
      this.NoexcludeHoshi.TabIndex = 9;
      this.NoexcludeHoshi.Text = "星たべる？の時も録画する";
      this.NoexcludeHoshi.UseVisualStyleBackColor = true;
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(601, 207);
      this.Controls.Add((Control) this.NoexcludeHoshi);
      this.Controls.Add((Control) this.recEnable);
      this.Controls.Add((Control) this.group_recording);
      this.Name = "FrmSetting";
      this.Text = "診断メーカプラグイン";
      this.contextMenuStrip2.ResumeLayout(false);
      this.tabPage3.ResumeLayout(false);
      this.tabPage3.PerformLayout();
      this.group_recording.ResumeLayout(false);
      this.group_recording.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
