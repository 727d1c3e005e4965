/*
 * Shows connection progress as a two-column grid of step name and status that users cannot edit or
 * add rows to. The constructor replaces the grid contents with eight steps, each starting at
 * status "未".
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace nicoView2.View {
    /// <summary>
    /// 接続状態をユーザーに通知するフォーム
    /// </summary>
    public class ConnectProgress : Form {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn processDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;

        public ConnectProgress() {
            InitializeComponent();

            // 接続時の処理を接続状況を組み込む
            dataGridView1.Rows.Clear();
            // ここで表示する状態の数を決める。0から。インデックス番号で識別できる
            dataGridView1.Rows.Add(new object[] { "ログイン状態の確認", "未" });
            dataGridView1.Rows.Add(new object[] { "放送情報取得", "未" });
            dataGridView1.Rows.Add(new object[] { "放送ページから情報取得", "未" });
            dataGridView1.Rows.Add(new object[] { "過去ログ取得-自席", "未" });
            dataGridView1.Rows.Add(new object[] { "過去ログ取得-立ち見", "未" });
            dataGridView1.Rows.Add(new object[] { "データソート", "未" });
            dataGridView1.Rows.Add(new object[] { "画面に反映", "未" });
            // Row order is the step index, so this last step is row 7; inserting or reordering
            // rows shifts every later index.
            dataGridView1.Rows.Add(new object[] { "各コメントサーバに接続", "未" });
        }

        /// <summary>
        /// Disposes the designer components only when called through Dispose(), not from the
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.processDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.processDescription,
            this.Status});
            this.dataGridView1.Location = new System.Drawing.Point(12, 32);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new System.Drawing.Size(414, 132);
            this.dataGridView1.TabIndex = 0;
            // 
            // processDescription
            // 
            this.processDescription.HeaderText = "処理内容";
            this.processDescription.Name = "processDescription";
            this.processDescription.ReadOnly = true;
            this.processDescription.Width = 300;
            // 
            // Status
            // 
            this.Status.HeaderText = "ステータス";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            // 
            // ConnectProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 176);
            this.Controls.Add(this.dataGridView1);
            this.Name = "ConnectProgress";
            this.Text = "ConnectProgress";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
