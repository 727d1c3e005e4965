using System;
using System.Drawing;
using System.Windows.Forms;

namespace nicoView2.cls
{
    /// <summary>
    /// The notice window opened from infoPanel: a title, the notice text and a link whose
    /// characters 16 to 21 infoPanel binds to the notice URL.
    /// </summary>
    public class FormMemo : Form
    {
        internal Label title;
        internal TextBox textBox1;
        internal LinkLabel linkLabel1;

        public FormMemo()
        {
            title = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(Font, FontStyle.Bold) };
            textBox1 = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
            linkLabel1 = new LinkLabel { Dock = DockStyle.Bottom, Height = 20, Text = "お知らせの詳細は下のリンクから：ページを開く" };
            linkLabel1.LinkClicked += linkLabel1_LinkClicked;
            Controls.Add(textBox1);
            Controls.Add(title);
            Controls.Add(linkLabel1);
            ClientSize = new Size(400, 260);
            StartPosition = FormStartPosition.CenterParent;
            Text = "お知らせ";
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start((string)e.Link.LinkData);
            }
            catch (Exception) { }
        }
    }
}
