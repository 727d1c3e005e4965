namespace nicoView2.sub
{
    partial class NGmanagerFrm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label84 = new System.Windows.Forms.Label();
            this.limitValrodexNG = new System.Windows.Forms.NumericUpDown();
            this.label83 = new System.Windows.Forms.Label();
            this.limitUneiNG = new System.Windows.Forms.NumericUpDown();
            this.forceNG = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.forceNGTemplate = new System.Windows.Forms.TextBox();
            this.ngNotifyTemplate = new System.Windows.Forms.TextBox();
            this.forceNGNotify = new System.Windows.Forms.CheckBox();
            this.ngNotify = new System.Windows.Forms.CheckBox();
            this.wikiLinkLabel9 = new nicoView2.sub.WikiLinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.ngAction = new System.Windows.Forms.ComboBox();
            this.useNG = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.bufferedDataGridView1 = new GartaRex.BufferedDataGridView();
            this.source_textbox = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.type_Combobox = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.readonly_checkbox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isregx_checkbox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.use_case_unify_checkbox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isServer_checkbox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.regdate_textbox = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.CommentCheckList = new GartaRex.BufferedDataGridView();
            this.oldText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.available = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.limitValrodexNG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitUneiNG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.forceNG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bufferedDataGridView1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommentCheckList)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label84);
            this.panel1.Controls.Add(this.limitValrodexNG);
            this.panel1.Controls.Add(this.label83);
            this.panel1.Controls.Add(this.limitUneiNG);
            this.panel1.Controls.Add(this.forceNG);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.forceNGTemplate);
            this.panel1.Controls.Add(this.ngNotifyTemplate);
            this.panel1.Controls.Add(this.forceNGNotify);
            this.panel1.Controls.Add(this.ngNotify);
            this.panel1.Controls.Add(this.wikiLinkLabel9);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.ngAction);
            this.panel1.Controls.Add(this.useNG);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 114);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(538, 171);
            this.panel1.TabIndex = 1;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(97, 112);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(238, 12);
            this.label84.TabIndex = 87;
            this.label84.Text = "文字を超過したらアンコちゃんNGに追加(0で無効)";
            this.label84.Visible = false;
            // 
            // limitValrodexNG
            // 
            this.limitValrodexNG.Location = new System.Drawing.Point(26, 110);
            this.limitValrodexNG.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.limitValrodexNG.Name = "limitValrodexNG";
            this.limitValrodexNG.Size = new System.Drawing.Size(66, 19);
            this.limitValrodexNG.TabIndex = 86;
            this.limitValrodexNG.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.limitValrodexNG.Visible = false;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(97, 137);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(204, 12);
            this.label83.TabIndex = 88;
            this.label83.Text = "文字を超過したら運営NGにする(0で無効)";
            this.label83.Visible = false;
            // 
            // limitUneiNG
            // 
            this.limitUneiNG.Enabled = false;
            this.limitUneiNG.Location = new System.Drawing.Point(26, 135);
            this.limitUneiNG.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.limitUneiNG.Name = "limitUneiNG";
            this.limitUneiNG.Size = new System.Drawing.Size(66, 19);
            this.limitUneiNG.TabIndex = 85;
            this.limitUneiNG.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.limitUneiNG.Visible = false;
            // 
            // forceNG
            // 
            this.forceNG.Enabled = false;
            this.forceNG.Location = new System.Drawing.Point(95, 57);
            this.forceNG.Name = "forceNG";
            this.forceNG.Size = new System.Drawing.Size(62, 19);
            this.forceNG.TabIndex = 68;
            this.forceNG.Visible = false;
            this.forceNG.ValueChanged += new System.EventHandler(this.forceNG_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(163, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(254, 12);
            this.label3.TabIndex = 67;
            this.label3.Text = "(0以外のとき指定回数で自動でユーザをNGにします)";
            this.label3.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 67;
            this.label2.Text = "許容回数";
            this.label2.Visible = false;
            // 
            // forceNGTemplate
            // 
            this.forceNGTemplate.Enabled = false;
            this.forceNGTemplate.Location = new System.Drawing.Point(198, 79);
            this.forceNGTemplate.Name = "forceNGTemplate";
            this.forceNGTemplate.Size = new System.Drawing.Size(331, 19);
            this.forceNGTemplate.TabIndex = 65;
            this.forceNGTemplate.Visible = false;
            // 
            // ngNotifyTemplate
            // 
            this.ngNotifyTemplate.Enabled = false;
            this.ngNotifyTemplate.Location = new System.Drawing.Point(198, 31);
            this.ngNotifyTemplate.Name = "ngNotifyTemplate";
            this.ngNotifyTemplate.Size = new System.Drawing.Size(330, 19);
            this.ngNotifyTemplate.TabIndex = 65;
            this.ngNotifyTemplate.Visible = false;
            // 
            // forceNGNotify
            // 
            this.forceNGNotify.AutoSize = true;
            this.forceNGNotify.Enabled = false;
            this.forceNGNotify.Location = new System.Drawing.Point(26, 81);
            this.forceNGNotify.Name = "forceNGNotify";
            this.forceNGNotify.Size = new System.Drawing.Size(165, 16);
            this.forceNGNotify.TabIndex = 64;
            this.forceNGNotify.Text = "運営NGになったことをお知らせ";
            this.forceNGNotify.UseVisualStyleBackColor = true;
            this.forceNGNotify.Visible = false;
            this.forceNGNotify.CheckedChanged += new System.EventHandler(this.forceNGNotify_CheckedChanged);
            // 
            // ngNotify
            // 
            this.ngNotify.AutoSize = true;
            this.ngNotify.Enabled = false;
            this.ngNotify.Location = new System.Drawing.Point(26, 33);
            this.ngNotify.Name = "ngNotify";
            this.ngNotify.Size = new System.Drawing.Size(131, 16);
            this.ngNotify.TabIndex = 64;
            this.ngNotify.Text = "運営コメントでお知らせ";
            this.ngNotify.UseVisualStyleBackColor = true;
            this.ngNotify.Visible = false;
            this.ngNotify.CheckedChanged += new System.EventHandler(this.ngNotify_CheckedChanged);
            // 
            // wikiLinkLabel9
            // 
            this.wikiLinkLabel9.AutoSize = true;
            this.wikiLinkLabel9.ContentTitle = "NG設定";
            this.wikiLinkLabel9.Location = new System.Drawing.Point(3, 8);
            this.wikiLinkLabel9.Name = "wikiLinkLabel9";
            this.wikiLinkLabel9.Size = new System.Drawing.Size(17, 12);
            this.wikiLinkLabel9.TabIndex = 63;
            this.wikiLinkLabel9.TabStop = true;
            this.wikiLinkLabel9.Text = "？";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(129, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "NGの扱い";
            // 
            // ngAction
            // 
            this.ngAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ngAction.FormattingEnabled = true;
            this.ngAction.Items.AddRange(new object[] {
            "色をつけるだけ",
            "*NG*と表示",
            "行自体表示しない"});
            this.ngAction.Location = new System.Drawing.Point(198, 5);
            this.ngAction.Name = "ngAction";
            this.ngAction.Size = new System.Drawing.Size(159, 20);
            this.ngAction.TabIndex = 3;
            // 
            // useNG
            // 
            this.useNG.AutoSize = true;
            this.useNG.Location = new System.Drawing.Point(26, 7);
            this.useNG.Name = "useNG";
            this.useNG.Size = new System.Drawing.Size(90, 16);
            this.useNG.TabIndex = 2;
            this.useNG.Text = "NGチェックする";
            this.toolTip1.SetToolTip(this.useNG, "有効になるのは、新しく接続した放送からです");
            this.useNG.UseVisualStyleBackColor = true;
            this.useNG.CheckedChanged += new System.EventHandler(this.useNG_CheckedChanged);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(393, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "cancel";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(474, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // bufferedDataGridView1
            // 
            this.bufferedDataGridView1.AllowUserToResizeRows = false;
            this.bufferedDataGridView1.BackColorFromImage = false;
            this.bufferedDataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.bufferedDataGridView1.backImage = null;
            this.bufferedDataGridView1.BackImageLayout = GartaRex.CustImageLayout.Center;
            this.bufferedDataGridView1.backImageluminance = 0.5F;
            this.bufferedDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.bufferedDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.source_textbox,
            this.type_Combobox,
            this.readonly_checkbox,
            this.isregx_checkbox,
            this.use_case_unify_checkbox,
            this.isServer_checkbox,
            this.regdate_textbox});
            this.bufferedDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bufferedDataGridView1.Location = new System.Drawing.Point(3, 3);
            this.bufferedDataGridView1.Name = "bufferedDataGridView1";
            this.bufferedDataGridView1.RowTemplate.Height = 21;
            this.bufferedDataGridView1.Size = new System.Drawing.Size(538, 111);
            this.bufferedDataGridView1.TabIndex = 2;
            this.bufferedDataGridView1.wallImageEnable = false;
            this.bufferedDataGridView1.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.bufferedDataGridView1_RowValidating);
            this.bufferedDataGridView1.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.bufferedDataGridView1_RowValidated);
            // 
            // source_textbox
            // 
            this.source_textbox.HeaderText = "source";
            this.source_textbox.Name = "source_textbox";
            this.source_textbox.Width = 150;
            // 
            // type_Combobox
            // 
            this.type_Combobox.HeaderText = "type";
            this.type_Combobox.Items.AddRange(new object[] {
            "ID",
            "WORD",
            "COMMAND"});
            this.type_Combobox.Name = "type_Combobox";
            // 
            // readonly_checkbox
            // 
            this.readonly_checkbox.HeaderText = "readonly";
            this.readonly_checkbox.Name = "readonly_checkbox";
            this.readonly_checkbox.Visible = false;
            this.readonly_checkbox.Width = 80;
            // 
            // isregx_checkbox
            // 
            this.isregx_checkbox.HeaderText = "正規表現";
            this.isregx_checkbox.Name = "isregx_checkbox";
            this.isregx_checkbox.Width = 80;
            // 
            // use_case_unify_checkbox
            // 
            this.use_case_unify_checkbox.HeaderText = "大小文字無視";
            this.use_case_unify_checkbox.Name = "use_case_unify_checkbox";
            this.use_case_unify_checkbox.Width = 80;
            // 
            // isServer_checkbox
            // 
            this.isServer_checkbox.HeaderText = "サーバ";
            this.isServer_checkbox.Name = "isServer_checkbox";
            this.isServer_checkbox.ReadOnly = true;
            this.isServer_checkbox.Visible = false;
            // 
            // regdate_textbox
            // 
            this.regdate_textbox.HeaderText = "登録日時";
            this.regdate_textbox.Name = "regdate_textbox";
            this.regdate_textbox.ReadOnly = true;
            this.regdate_textbox.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(552, 314);
            this.tabControl1.TabIndex = 89;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.bufferedDataGridView1);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(544, 288);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "クライアントサイドNG";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.CommentCheckList);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(544, 288);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "NG回避";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // CommentCheckList
            // 
            this.CommentCheckList.AllowUserToResizeRows = false;
            this.CommentCheckList.BackColorFromImage = false;
            this.CommentCheckList.BackgroundColor = System.Drawing.Color.White;
            this.CommentCheckList.backImage = null;
            this.CommentCheckList.BackImageLayout = GartaRex.CustImageLayout.Center;
            this.CommentCheckList.backImageluminance = 0.5F;
            this.CommentCheckList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CommentCheckList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.oldText,
            this.newText,
            this.dataGridViewCheckBoxColumn2,
            this.available});
            this.CommentCheckList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CommentCheckList.Location = new System.Drawing.Point(3, 3);
            this.CommentCheckList.Name = "CommentCheckList";
            this.CommentCheckList.RowTemplate.Height = 21;
            this.CommentCheckList.Size = new System.Drawing.Size(538, 282);
            this.CommentCheckList.TabIndex = 3;
            this.CommentCheckList.wallImageEnable = false;
            // 
            // oldText
            // 
            this.oldText.HeaderText = "対象";
            this.oldText.Name = "oldText";
            this.oldText.Width = 150;
            // 
            // newText
            // 
            this.newText.HeaderText = "置換文字";
            this.newText.Name = "newText";
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.HeaderText = "正規表現";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.Width = 80;
            // 
            // available
            // 
            this.available.HeaderText = "有効";
            this.available.Name = "available";
            this.available.Width = 80;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 314);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(552, 30);
            this.panel2.TabIndex = 90;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(41, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(236, 42);
            this.label4.TabIndex = 4;
            this.label4.Text = "ごめんなさい\r\nこの機能はまだ使えません。";
            // 
            // NGmanagerFrm
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(552, 344);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel2);
            this.Name = "NGmanagerFrm";
            this.Text = "NG設定";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.limitValrodexNG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitUneiNG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.forceNG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bufferedDataGridView1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommentCheckList)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        internal GartaRex.BufferedDataGridView bufferedDataGridView1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn source_textbox;
        private System.Windows.Forms.DataGridViewComboBoxColumn type_Combobox;
        private System.Windows.Forms.DataGridViewCheckBoxColumn readonly_checkbox;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isregx_checkbox;
        private System.Windows.Forms.DataGridViewCheckBoxColumn use_case_unify_checkbox;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isServer_checkbox;
        private System.Windows.Forms.DataGridViewTextBoxColumn regdate_textbox;
        private WikiLinkLabel wikiLinkLabel9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown forceNG;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox forceNGTemplate;
        private System.Windows.Forms.TextBox ngNotifyTemplate;
        private System.Windows.Forms.CheckBox forceNGNotify;
        private System.Windows.Forms.CheckBox ngNotify;
        private System.Windows.Forms.CheckBox useNG;
        private System.Windows.Forms.ComboBox ngAction;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.NumericUpDown limitValrodexNG;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.NumericUpDown limitUneiNG;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        internal GartaRex.BufferedDataGridView CommentCheckList;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn oldText;
        private System.Windows.Forms.DataGridViewTextBoxColumn newText;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn available;
        private System.Windows.Forms.Label label4;
    }
}
