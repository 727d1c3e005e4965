using System.Drawing;
using System.Windows.Forms;

namespace nicoView2
{
    /// <summary>
    /// ショートカットキーの設定。OK=設定、Ignore=解除、Cancel=変更なし
    /// </summary>
    public class shortcutSetting : Form
    {
        internal CheckBox cb_ctrl = new CheckBox { Text = "Ctrl", Location = new Point(12, 12), AutoSize = true };
        internal CheckBox cb_shift = new CheckBox { Text = "Shift", Location = new Point(72, 12), AutoSize = true };
        internal CheckBox cb_alt = new CheckBox { Text = "Alt", Location = new Point(132, 12), AutoSize = true };
        internal TextBox text_key = new TextBox { Location = new Point(12, 40), Width = 206, ReadOnly = true };

        public shortcutSetting()
        {
            Text = "ショートカットキー";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(230, 104);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(12, 72), Width = 66 };
            var clear = new Button { Text = "解除", DialogResult = DialogResult.Ignore, Location = new Point(82, 72), Width = 66 };
            var cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Location = new Point(152, 72), Width = 66 };
            Controls.AddRange(new Control[] { cb_ctrl, cb_shift, cb_alt, text_key, ok, clear, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            // 押したキーの名前を入れる(修飾キーはチェックボックスへ)
            text_key.KeyDown += (s, e) =>
            {
                e.SuppressKeyPress = true;
                cb_ctrl.Checked = e.Control;
                cb_shift.Checked = e.Shift;
                cb_alt.Checked = e.Alt;
                if (e.KeyCode != Keys.ControlKey && e.KeyCode != Keys.ShiftKey && e.KeyCode != Keys.Menu)
                    text_key.Text = e.KeyCode.ToString();
            };
        }
    }
}
