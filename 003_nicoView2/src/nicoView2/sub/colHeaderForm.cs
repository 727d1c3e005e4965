/*
 * Dialog for editing a header text and choosing an alignment (left, center, right, or not set) for
 * two targets, heading and chat. Each target's four radio buttons sit in their own GroupBox, so a
 * choice in one group does not clear the other. OK and Cancel, also bound to Enter and Escape,
 * close it with the matching DialogResult.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace nicoView2.sub {
    /// <summary>
    /// ヘッダーの表示を変更するフォーム
    /// </summary>
    public class colHeaderForm
    : Form {
        private System.ComponentModel.IContainer components;
        internal Button Button1;
        internal RadioButton header_right;
        internal RadioButton RadioButton2;
        internal RadioButton header_center;
        internal RadioButton RadioButton1;
        internal RadioButton header_notset;
        internal GroupBox GroupBox1;
        internal RadioButton header_left;
        internal RadioButton RadioButton4;
        internal GroupBox GroupBox2;
        internal RadioButton RadioButton3;
        internal TextBox TextBox1;
        internal Label Label1;
        internal Button Button2;
        private WikiLinkLabel wikiLinkLabel9;

        public colHeaderForm() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.Button1 = new System.Windows.Forms.Button();
            this.header_right = new System.Windows.Forms.RadioButton();
            this.RadioButton2 = new System.Windows.Forms.RadioButton();
            this.header_center = new System.Windows.Forms.RadioButton();
            this.RadioButton1 = new System.Windows.Forms.RadioButton();
            this.header_notset = new System.Windows.Forms.RadioButton();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.header_left = new System.Windows.Forms.RadioButton();
            this.RadioButton4 = new System.Windows.Forms.RadioButton();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.RadioButton3 = new System.Windows.Forms.RadioButton();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Button2 = new System.Windows.Forms.Button();
            this.wikiLinkLabel9 = new nicoView2.sub.WikiLinkLabel();
            this.GroupBox1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Button1
            // 
            this.Button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button1.Location = new System.Drawing.Point(192, 149);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(75, 23);
            this.Button1.TabIndex = 11;
            this.Button1.Text = "OK";
            this.Button1.UseVisualStyleBackColor = true;
            // 
            // header_right
            // 
            this.header_right.AutoSize = true;
            this.header_right.Location = new System.Drawing.Point(159, 19);
            this.header_right.Name = "header_right";
            this.header_right.Size = new System.Drawing.Size(57, 16);
            this.header_right.TabIndex = 5;
            this.header_right.TabStop = true;
            this.header_right.Text = "右寄せ";
            this.header_right.UseVisualStyleBackColor = true;
            // 
            // RadioButton2
            // 
            this.RadioButton2.AutoSize = true;
            this.RadioButton2.Location = new System.Drawing.Point(159, 18);
            this.RadioButton2.Name = "RadioButton2";
            this.RadioButton2.Size = new System.Drawing.Size(57, 16);
            this.RadioButton2.TabIndex = 5;
            this.RadioButton2.TabStop = true;
            this.RadioButton2.Text = "右寄せ";
            this.RadioButton2.UseVisualStyleBackColor = true;
            // 
            // header_center
            // 
            this.header_center.AutoSize = true;
            this.header_center.Location = new System.Drawing.Point(92, 19);
            this.header_center.Name = "header_center";
            this.header_center.Size = new System.Drawing.Size(47, 16);
            this.header_center.TabIndex = 7;
            this.header_center.TabStop = true;
            this.header_center.Text = "中央";
            this.header_center.UseVisualStyleBackColor = true;
            // 
            // RadioButton1
            // 
            this.RadioButton1.AutoSize = true;
            this.RadioButton1.Location = new System.Drawing.Point(15, 18);
            this.RadioButton1.Name = "RadioButton1";
            this.RadioButton1.Size = new System.Drawing.Size(57, 16);
            this.RadioButton1.TabIndex = 4;
            this.RadioButton1.TabStop = true;
            this.RadioButton1.Text = "左寄せ";
            this.RadioButton1.UseVisualStyleBackColor = true;
            // 
            // header_notset
            // 
            this.header_notset.AutoSize = true;
            this.header_notset.Location = new System.Drawing.Point(236, 19);
            this.header_notset.Name = "header_notset";
            this.header_notset.Size = new System.Drawing.Size(77, 16);
            this.header_notset.TabIndex = 6;
            this.header_notset.TabStop = true;
            this.header_notset.Text = "セットしない";
            this.header_notset.UseVisualStyleBackColor = true;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.header_left);
            this.GroupBox1.Controls.Add(this.header_right);
            this.GroupBox1.Controls.Add(this.header_center);
            this.GroupBox1.Controls.Add(this.header_notset);
            this.GroupBox1.Location = new System.Drawing.Point(3, 49);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(349, 44);
            this.GroupBox1.TabIndex = 15;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "見出し";
            // 
            // header_left
            // 
            this.header_left.AutoSize = true;
            this.header_left.Location = new System.Drawing.Point(15, 19);
            this.header_left.Name = "header_left";
            this.header_left.Size = new System.Drawing.Size(57, 16);
            this.header_left.TabIndex = 4;
            this.header_left.TabStop = true;
            this.header_left.Text = "左寄せ";
            this.header_left.UseVisualStyleBackColor = true;
            // 
            // RadioButton4
            // 
            this.RadioButton4.AutoSize = true;
            this.RadioButton4.Location = new System.Drawing.Point(92, 18);
            this.RadioButton4.Name = "RadioButton4";
            this.RadioButton4.Size = new System.Drawing.Size(47, 16);
            this.RadioButton4.TabIndex = 7;
            this.RadioButton4.TabStop = true;
            this.RadioButton4.Text = "中央";
            this.RadioButton4.UseVisualStyleBackColor = true;
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.RadioButton1);
            this.GroupBox2.Controls.Add(this.RadioButton2);
            this.GroupBox2.Controls.Add(this.RadioButton4);
            this.GroupBox2.Controls.Add(this.RadioButton3);
            this.GroupBox2.Location = new System.Drawing.Point(3, 99);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(349, 44);
            this.GroupBox2.TabIndex = 16;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "チャット";
            // 
            // RadioButton3
            // 
            this.RadioButton3.AutoSize = true;
            this.RadioButton3.Location = new System.Drawing.Point(236, 18);
            this.RadioButton3.Name = "RadioButton3";
            this.RadioButton3.Size = new System.Drawing.Size(77, 16);
            this.RadioButton3.TabIndex = 6;
            this.RadioButton3.TabStop = true;
            this.RadioButton3.Text = "セットしない";
            this.RadioButton3.UseVisualStyleBackColor = true;
            // 
            // TextBox1
            // 
            this.TextBox1.Location = new System.Drawing.Point(14, 24);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new System.Drawing.Size(338, 19);
            this.TextBox1.TabIndex = 14;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(12, 9);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(136, 12);
            this.Label1.TabIndex = 13;
            this.Label1.Text = "ヘッダの文字を変更できます";
            // 
            // Button2
            // 
            this.Button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button2.Location = new System.Drawing.Point(278, 149);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(75, 23);
            this.Button2.TabIndex = 12;
            this.Button2.Text = "Cancel";
            this.Button2.UseVisualStyleBackColor = true;
            // 
            // wikiLinkLabel9
            // 
            this.wikiLinkLabel9.AutoSize = true;
            this.wikiLinkLabel9.ContentTitle = "ヘッダーテキスト変更";
            this.wikiLinkLabel9.Location = new System.Drawing.Point(12, 156);
            this.wikiLinkLabel9.Name = "wikiLinkLabel9";
            this.wikiLinkLabel9.Size = new System.Drawing.Size(17, 12);
            this.wikiLinkLabel9.TabIndex = 63;
            this.wikiLinkLabel9.TabStop = true;
            this.wikiLinkLabel9.Text = "？";
            // 
            // colHeaderForm
            // 
            this.AcceptButton = this.Button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button2;
            this.ClientSize = new System.Drawing.Size(360, 177);
            this.ControlBox = false;
            this.Controls.Add(this.wikiLinkLabel9);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.TextBox1);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "colHeaderForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ヘッダーテキスト変更";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
