/*
 * Shows a room's chats in a four-column grid, with each row carrying its chat object in Tag.
 * AddChat inserts a row and hands it to ShowChat, which fills the name and comment cells, colours
 * and visibility from the chat and the shared AppSetting. changeWrap reapplies grid-wide styling
 * and wallpaper and then reruns ShowChat on every row, so it must be called after settings change.
 * The painting, header-click, context-menu and tooltip overrides draw text without mnemonics and
 * keep header right-clicks from sorting or opening the comment menu.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GartaRex;
using valrodexPlugin2;

namespace nicoView2
{
    /// <summary>
    /// ルームのコメント一覧(番号・名前・コメント・ギフト)。各行のTagにchatを持つ。壁紙はBufferedDataGridViewが描く
    /// </summary>
    public class ChatGridView : BufferedDataGridView
    {
        /// <summary>
        /// A shared settings object: edits made elsewhere show up only when changeWrap or ShowChat
        /// runs again.
        /// </summary>
        readonly AppSetting _setting;
        /// <summary>
        /// One tooltip is reused for every cell and hidden when the pointer leaves.
        /// </summary>
        readonly ToolTip tip = new ToolTip();

        public ChatGridView(AppSetting setting)
        {
            _setting = setting;
            AllowUserToAddRows = false;
            ReadOnly = true;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            CellBorderStyle = setting.cvCellBorderStyle;
            // The column order matters, because AddChat inserts values by position: number, name,
            // comment, gift.
            Columns.Add("no", "No");
            Columns.Add("name", "名前");
            Columns.Add("comment", "コメント");
            Columns.Add("gift", "ギフト");
            Columns["comment"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Runs after the columns exist, because it restyles and re-shows existing rows.
            changeWrap();
        }

        /// <summary>折り返しと見た目の設定を反映する: 一覧全体(フォント・反転時・グリッド・通常コメ・奇数行の色、壁紙)と、出ている行</summary>
        public void changeWrap()
        {
            // With fitMaximumHeight set, text does not wrap and rows are not auto-sized; otherwise
            // cells wrap and rows grow to fit.
            DefaultCellStyle.WrapMode = _setting.fitMaximumHeight ? DataGridViewTriState.False : DataGridViewTriState.True;
            DefaultCellStyle.Padding = new Padding(0, _setting.wrapLineSpace, 0, _setting.wrapLineSpace);
            AutoSizeRowsMode = _setting.fitMaximumHeight ? DataGridViewAutoSizeRowsMode.None : DataGridViewAutoSizeRowsMode.AllCells;
            if (_setting.info_font != null) DefaultCellStyle.Font = _setting.info_font;
            DefaultCellStyle.SelectionBackColor = Or(_setting.color_chatrev, Color.PaleTurquoise);
            DefaultCellStyle.SelectionForeColor = Or(_setting.color_chatrevChar, Color.Aqua);
            DefaultCellStyle.ForeColor = Or(_setting.color_normal, SystemColors.ControlText);
            GridColor = Or(_setting.color_grid, Color.Black);
            AlternatingRowsDefaultCellStyle.BackColor = _setting.useAlternationRowColor ? Or(_setting.color_AlternationRow, Color.AntiqueWhite) : Color.Empty;
            // 壁紙は設定の画面の見本と同じく、背景色(か画像の左上の色)の上に輝度を不透明度にして配置する。セルは透かす
            wallImageEnable = !_setting.NotUseWallImage && !string.IsNullOrEmpty(_setting.wallImage);
            if (wallImageEnable)
                try { using (var wc = new WebClient()) backImage = new Bitmap(new MemoryStream(wc.DownloadData(_setting.wallImage))); }
                catch { wallImageEnable = false; }
            BackImageLayout = _setting.wallImageImageLayout;
            backImageluminance = _setting.wallImageluminance;
            BackColorFromImage = _setting.wallBackColorFromImage;
            // The background colour is changed only when one is set, so an unset colour keeps the
            // current one.
            if (_setting.wallBackColor != Color.Empty) BackgroundColor = _setting.wallBackColor;
            // Transparent cells let the wallpaper painted by the base grid show through.
            DefaultCellStyle.BackColor = wallImageEnable ? Color.Transparent : SystemColors.Window;
            foreach (DataGridViewRow row in Rows) ShowChat(row);
        }

        /// <summary>設定の色。未設定(Empty)なら見本の既定の色</summary>
        internal static Color Or(Color color, Color def)
        {
            // For example, Or(Color.Empty, Color.Black) gives Black, and any explicitly set colour
            // is returned unchanged.
            return color == Color.Empty ? def : color;
        }

        /// <summary>見出しの右クリックは見出しの画面(ColumnHeaderMouseClick)だけにする。Mono はどのボタンでも並べ替える</summary>
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            var col = Columns[e.ColumnIndex];
            var mode = col.SortMode;
            // Making a right-click column Programmatic for the duration of the base call stops it
            // from sorting, and the original mode is restored right after.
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
                // LParam packs the screen X and Y into its low and high 16 bits; the short casts
                // keep negative coordinates from monitors to the left of or above the primary one.
                var p = PointToClient(new Point((short)(long)m.LParam, (short)((long)m.LParam >> 16)));
                // Swallowing the message over a header means no context menu is shown there.
                if (HitTest(p.X, p.Y).Type == DataGridViewHitTestType.ColumnHeader) return;
            }
            base.WndProc(ref m);
        }

        public chat[] Chats
        {
            // Every row gets its Tag in AddChat, so the cast holds for rows added through it.
            get { return Rows.Cast<DataGridViewRow>().Select(r => (chat)r.Tag).ToArray(); }
        }

        // Monoは行を描く前にセルを白く塗る(Background)ので、壁紙のときは行では塗らず、セルの背景色(ふつうは透明)だけを描く
        protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
        {
            base.OnRowPrePaint(e);
            // Only the row-level background is dropped; cells still paint their own (transparent)
            // background in OnCellPainting.
            if (wallImageEnable) e.PaintParts &= ~DataGridViewPaintParts.Background;
        }

        // Monoはセルの文字の & をニーモニックとして描く(A&B が AB になる)ので、文字はそのまま、セルのスタイルの寄せ(なければ左)で描く
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            // Rows at index -1 are header cells, so they are left to the default painting.
            if (e.Handled || e.RowIndex < 0) return;
            // Paints the background, borders and selection but no text, with Background forced on
            // to make up for the part removed in OnRowPrePaint.
            e.Paint(e.ClipBounds, (e.PaintParts | DataGridViewPaintParts.Background) & ~DataGridViewPaintParts.ContentForeground);
            var color = (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
            // The 2-pixel inset keeps the text off the right and bottom grid lines.
            var bounds = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 2, e.CellBounds.Height - 2);
            // 寄せはビット: 0x444 は TopRight|MiddleRight|BottomRight、0x222 は ～Center
            var align = (int)e.CellStyle.Alignment;
            // For example, MiddleRight is 0x40 and hits 0x444, giving Right alignment; NotSet is 0
            // and falls through to Left.
            var h = (align & 0x444) != 0 ? TextFormatFlags.Right : (align & 0x222) != 0 ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
            // NoPrefix draws a single & literally instead of treating it as a mnemonic.
            TextRenderer.DrawText(e.Graphics, e.FormattedValue?.ToString(), e.CellStyle.Font, bounds, color,
                h | TextFormatFlags.EndEllipsis | TextFormatFlags.TextBoxControl | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            // Marking the event handled stops the base grid from drawing the text a second time.
            e.Handled = true;
        }

        /// <summary>
        /// コメントにカーソルを合わせるとコメント全体を表示。Mono のDataGridViewはセルのToolTipTextを出さないので自分で出す
        /// (Mono のツールチップも & をニーモニックとして描くので && にする)
        /// </summary>
        protected override void OnCellMouseEnter(DataGridViewCellEventArgs e)
        {
            base.OnCellMouseEnter(e);
            var c = e.RowIndex >= 0 ? Rows[e.RowIndex].Tag as chat : null;
            // The tooltip is placed 20 pixels below the cursor so it does not cover the cell under
            // the pointer.
            if (_setting.CommentUseToolTip && c != null) tip.Show(c.Message?.Replace("&", "&&"), this, PointToClient(Cursor.Position) + new Size(0, 20));
            else tip.Hide(this);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            tip.Hide(this);
        }

        /// <summary>NG判定済みのコメントを追加する(新しいコメントを上から追加なら先頭に)</summary>
        public void AddChat(chat c)
        {
            string gift = "";
            if (c.giftid != 0)
            {
                // Looks up the gift's name in the broadcast's gift list. If there is no list or no
                // match, the id is used, so gift id 5 sent 3 times shows "5 ×3".
                var g = c.cast?.giftinfo_list?.FirstOrDefault(x => x.gift_id == c.giftid);
                gift = (g != null ? g.gift_name : c.giftid.ToString()) + " ×" + c.giftcount;
            }
            // AddMode puts new chats at the top (index 0); otherwise they are appended at the
            // bottom.
            int i = _setting.AddMode ? 0 : Rows.Count;
            // The name and comment start empty here, because ShowChat fills them from the chat.
            Rows.Insert(i, c.No, null, null, gift);
            Rows[i].Tag = c;
            ShowChat(Rows[i]);
            // Scrolls only to rows that ShowChat left visible, so hidden chats never move the
            // view.
            if (Rows[i].Visible) FirstDisplayedScrollingRowIndex = i;
        }

        /// <summary>
        /// 行のコメントを設定どおりに出す(ユーザーを直したら出し直す)。名前はコテハン、なければ名前(ユーザーIDを表示ならID)。
        /// 保存したコメントは名前を持たないので、ユーザーの保存した名前。
        /// 色は設定の画面の見本の行のとおり: ユーザーの色(チャットの色指定を無視しないとき)、海外・自コメ・ギフト・主・システム・コテハン変更・NG。
        /// 「行自体表示しない」NG、運営コマンド(表示しないとき)、改行のある・数字だけのコメント(表示しないとき)は隠れた行になる
        /// </summary>
        public void ShowChat(DataGridViewRow row)
        {
            var c = (chat)row.Tag;
            bool unei = c.FilteredReason == Filteringtype.Unei;
            // Operator (Unei) filtering is kept apart from NG, so operator commands are neither
            // masked nor NG-coloured.
            bool ng = !unei && c.FilteredReason != Filteringtype.None;
            var u = c.userinfo;
            // A chat counts as named only when CharaName is set and differs from DisplayName.
            bool named = !string.IsNullOrEmpty(u?.CharaName) && u.CharaName != u.DisplayName;
            // Name precedence: the CharaName, then the user id if dispUserid is set, then the
            // chat's Name, and then the stored DisplayName when Name is empty.
            row.Cells["name"].Value = named ? u.CharaName : _setting.dispUserid ? c.UserId : string.IsNullOrEmpty(c.Name) ? u?.DisplayName : c.Name;
            row.Cells["comment"].Value = ng && _setting.ngAction == NgAction.DispNG ? "*NG*" : c.Message;
            // New style objects each time, so colours from an earlier ShowChat on this row do not
            // carry over.
            var style = row.DefaultCellStyle = new DataGridViewCellStyle();
            row.Cells["name"].Style = new DataGridViewCellStyle();
            if (u != null && !_setting.color_NoUsechatColor)
            {
                // A colour with zero alpha counts as unset and is skipped.
                if (u.backColor.A != 0) style.BackColor = u.backColor;
                if (_setting.useUsrTexColor && u.foreColor.A != 0) style.ForeColor = u.foreColor;
            }
            // Any locale not starting with "ja" gets the foreign colour, while an empty locale is
            // left alone.
            if (!string.IsNullOrEmpty(c.locale) && !c.locale.StartsWith("ja")) style.ForeColor = Or(_setting.color_forigner, style.ForeColor);
            var self = TopLevelControl as Form1;
            // The post counts as your own when it is flagged yourpost or when its UserId is "sr"
            // followed by the owning Form1's selfID.
            if (c.yourpost || self != null && c.UserId == "sr" + self.selfID) style.ForeColor = Or(_setting.mypostColor, style.ForeColor);
            // Each pair is [back colour, fore colour]. A gift wins over the caster, and the caster
            // wins over system chats (Premium below 0 or equal to 8), so only one kind applies.
            var kind = c.giftid != 0 ? new[] { Or(_setting.color_unei, Color.Plum), _setting.color_uneiChar }
                : c.IsCaster ? new[] { Or(_setting.color_master, Color.SlateBlue), _setting.color_masterChar }
                : c.Premium < 0 || c.Premium == 8 ? new[] { Or(_setting.color_system, Color.Lavender), _setting.color_systemChar } : null;
            if (kind != null)
            {
                style.BackColor = kind[0];
                style.ForeColor = Or(kind[1], style.ForeColor);
            }
            // コテハン変更したもの: 主が変更したもの(flag_OwnerNameed)と、それ以外(ユーザが変更)
            if (named && _setting.color_NoUsechatColor && _setting.Color_NameColor)
            {
                bool owner = (u.status & UserStatus.flag_OwnerNameed) != 0;
                // With Color_NameColor_only, just the name cell is restyled; otherwise the whole
                // row is.
                var st = _setting.Color_NameColor_only ? row.Cells["name"].Style : style;
                st.ForeColor = Or(owner ? _setting.color_NameColor_master : _setting.color_NameColor_user, st.ForeColor);
                st.Font = (owner ? _setting.Color_NameColor_master_font : _setting.Color_NameColor_user_font) ?? st.Font;
            }
            // The NG colour is applied last, so it overrides every colour chosen above.
            if (ng) style.ForeColor = Or(_setting.color_NG, Color.DeepPink);
            var m = c.Message ?? "";
            // A row is hidden for NG under NoDispNG, for unshown operator commands, for comments
            // containing a newline when LineFeedNG is set, and for digits-only comments such as
            // "123" when NoDisplayNumComment is set.
            row.Visible = !(ng && _setting.ngAction == NgAction.NoDispNG || unei && !_setting.chat_dispunei
                || _setting.LineFeedNG && m.Contains("\n") || _setting.NoDisplayNumComment && Regex.IsMatch(m, @"^\d+$"));
        }
    }
}
