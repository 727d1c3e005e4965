using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GartaRex;

namespace nicoView2
{
    /// <summary>
    /// ルームのコメント一覧(番号・名前・コメント・ギフト)。各行のTagにchatを持つ
    /// </summary>
    public class ChatGridView : DataGridView
    {
        readonly AppSetting _setting;

        public ChatGridView(AppSetting setting)
        {
            _setting = setting;
            AllowUserToAddRows = false;
            ReadOnly = true;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            CellBorderStyle = setting.cvCellBorderStyle;
            Columns.Add("no", "No");
            Columns.Add("name", "名前");
            Columns.Add("comment", "コメント");
            Columns.Add("gift", "ギフト");
            Columns["comment"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            changeWrap();
        }

        /// <summary>折り返しの設定を反映する</summary>
        public void changeWrap()
        {
            DefaultCellStyle.WrapMode = _setting.fitMaximumHeight ? DataGridViewTriState.False : DataGridViewTriState.True;
            DefaultCellStyle.Padding = new Padding(0, _setting.wrapLineSpace, 0, _setting.wrapLineSpace);
            AutoSizeRowsMode = _setting.fitMaximumHeight ? DataGridViewAutoSizeRowsMode.None : DataGridViewAutoSizeRowsMode.AllCells;
        }

        /// <summary>見出しの右クリックは見出しの画面(ColumnHeaderMouseClick)だけにする。Mono はどのボタンでも並べ替える</summary>
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            var col = Columns[e.ColumnIndex];
            var mode = col.SortMode;
            if (e.Button == MouseButtons.Right) col.SortMode = DataGridViewColumnSortMode.Programmatic;
            base.OnColumnHeaderMouseClick(e);
            col.SortMode = mode;
        }

        /// <summary>見出しを右クリックしたときはコメントのメニュー(ContextMenuStrip)を出さない</summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_CONTEXTMENU = 0x7B;
            if (m.Msg == WM_CONTEXTMENU)
            {
                var p = PointToClient(new Point((short)(long)m.LParam, (short)((long)m.LParam >> 16)));
                if (HitTest(p.X, p.Y).Type == DataGridViewHitTestType.ColumnHeader) return;
            }
            base.WndProc(ref m);
        }

        public chat[] Chats
        {
            get { return Rows.Cast<DataGridViewRow>().Select(r => (chat)r.Tag).ToArray(); }
        }

        // Monoはセルの文字の & をニーモニックとして描く(A&B が AB になる)ので、文字はそのまま描く
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.RowIndex < 0) return;
            e.Paint(e.ClipBounds, e.PaintParts & ~DataGridViewPaintParts.ContentForeground);
            var color = (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
            var bounds = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 2, e.CellBounds.Height - 2);
            TextRenderer.DrawText(e.Graphics, e.FormattedValue?.ToString(), e.CellStyle.Font, bounds, color,
                TextFormatFlags.EndEllipsis | TextFormatFlags.TextBoxControl | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            e.Handled = true;
        }

        /// <summary>NG判定済みのコメントを追加する。名前と背景色はユーザー情報(コテハン)から。「行自体表示しない」NGは隠れた行になる</summary>
        public void AddChat(chat c)
        {
            string gift = "";
            if (c.giftid != 0)
            {
                var g = c.cast?.giftinfo_list?.FirstOrDefault(x => x.gift_id == c.giftid);
                gift = (g != null ? g.gift_name : c.giftid.ToString()) + " ×" + c.giftcount;
            }
            bool ng = c.FilteredReason != Filteringtype.None;
            var u = c.userinfo;
            int i = Rows.Add(c.No, string.IsNullOrEmpty(u?.CharaName) ? c.Name : u.CharaName, ng && _setting.ngAction == NgAction.DispNG ? "*NG*" : c.Message, gift);
            Rows[i].Tag = c;
            if (u != null && u.backColor.A != 0) Rows[i].DefaultCellStyle.BackColor = u.backColor;
            if (ng)
            {
                Rows[i].DefaultCellStyle.ForeColor = _setting.color_NG == Color.Empty ? Color.DeepPink : _setting.color_NG;
                Rows[i].Visible = _setting.ngAction != NgAction.NoDispNG;
            }
            if (Rows[i].Visible) FirstDisplayedScrollingRowIndex = i;
        }
    }
}
