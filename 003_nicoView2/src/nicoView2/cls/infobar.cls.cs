/*
 * Defines a link entry with display, expiry, show-frequency and install-check settings, and three
 * WinForms helpers. One wrapper keeps a toolbar button and a menu item in step. A combo box moves
 * its drop-down list to stay within the union of all screens and owner-draws each item with a
 * color swatch. A ToolStrip host carries a plain Button. In the combo box, OnDropDown clears a
 * flag so that only the first list-color message after each opening repositions the list.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using GartaRex;

namespace nicoView2.cls
{
	/// <summary>
	/// リンクデータ
	/// </summary>
	public class infoItem
	{
		/// <summary>
		/// NonSerialized keeps this field out of binary serialization of the object.
		/// </summary>
		[NonSerialized]
		[Description("汎用オブジェクト")]
		public object tag;
		[Description("タイトル")]
		public string dispTitle { get; set; }
		[Description("テキスト・指定するとメッセージBOX表示になります")]
		public string dispText { get; set; }
		[Description("リンクURL")]
		public string linkUrl { get; set; }
		[Description("画像URL")]
		public string bannerUrl { get; set; }
		[Description("最終クリック")]
		public DateTime lastClick { get; set; }
		[Description("表示していい")]
		public bool isVisible { get; set; }
		[Description("有効期限")]
		public DateTime limit { get; set; }
		[Description("表示タイプ blank 起動毎 d 日単位 w 週単位 o 1度だけ")]
		public string lifeCycle { get; set;}
		[Description("インストールされている場合の表示タイプ blank 起動毎 d 日単位 w 週単位 o 1度だけ ")]
		public string installedlifeCycle { get; set; }
		[Description("インストールされている場合表示するテキスト")]
		public string installeddispText { get; set; }
		[Description("チェックするid")]
		public string googleplayid { get; set; }
		[Description("インストール済み")]
		public bool installed { get; set; }
		

	}

	/// <summary>
	/// Setters forward the value to whichever of the two controls is non-null. Getters read one
	/// control only: Enabled and Visible come from the button, Image from the menu item, so that
	/// control must be non-null.
	/// </summary>
	public class menuToolStripButton
	{
		ToolStripButton _toolbutton = null;
		ToolStripMenuItem _menu = null;

		public menuToolStripButton(ToolStripButton tool, ToolStripMenuItem mnu)
		{
			_toolbutton = tool;
			_menu = mnu;
		}

		public bool Enabled
		{
			set
			{
				if(_toolbutton != null)
				{
					_toolbutton.Enabled = value;
				}
				if(_menu != null)
				{
					_menu.Enabled = value;
				}
			}
			get { return _toolbutton.Enabled;  }
		}

		public Image Image
		{
			set
			{
				if (_toolbutton != null)
				{
					_toolbutton.Image = value;
				}
				if (_menu != null)
				{
					_menu.Image = value;
				}
			}
			get { return _menu.Image; }

		}

		public bool Visible
		{
			set
			{
				if (_toolbutton != null)
				{
					_toolbutton.Visible = value;
				}
				if (_menu != null)
				{
					_menu.Visible = value;
				}
			}
			get { return _toolbutton.Visible; }
		}

	}
	public class OwnerDrawComboBox : System.Windows.Forms.ComboBox
	{

		/// <summary>
		/// Becomes true once the list has been moved for the current opening; OnDropDown resets it.
		/// </summary>
		private bool listDropDown;

		[System.Flags]
		public enum SWP : uint
		{
			/// <summary>
			/// ウィンドウがアクティブ状態にならないようにします。
			/// </summary>
			SWP_NOACTIVATE = 0x0010,
		}

		/// <summary>
		/// Field order left, top, right, bottom matches the Win32 rectangle that GetWindowRect
		/// fills in screen coordinates.
		/// </summary>
		public struct RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
		}
		[System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		public static extern int GetWindowRect(IntPtr hWnd, ref RECT lpRect);

		[System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		public static extern int SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, SWP uFlags);


		/// <summary>
		/// Entry i colors item i+1, because item 0 is drawn without a color; each value is read as
		/// 0xRRGGBB.
		/// </summary>
		public int[] Colors
		{
			get; set;
		}
		protected override void WndProc(ref Message m)
		{
			// Acts only when the combo has a drop-down list, the message is the list color
			// message, and the list has not yet been moved since OnDropDown.
			if (DropDownStyle != ComboBoxStyle.Simple && m.Msg == 0x134 && listDropDown == false)
			{
				/* --------------------------------------------------
				 * WM_CTLCOLORLISTBOXメッセージの
				 * LPARAMはリストボックス(のハンドル)のようだ
				 * ドロップダウンのサイズと位置修正
				 * -------------------------------------------------- */
				// ウィンドウハンドルからウィンドウサイズの作成：RECT構造体
				this.listDropDown = true;
				RECT dropDownRect = new RECT();
				GetWindowRect(m.LParam, ref dropDownRect);

				// ウィンドウサイズ
				int wDropDown = dropDownRect.right - dropDownRect.left;
				int hDropDown = dropDownRect.bottom - dropDownRect.top;

				// 親判定
				if (this.DrawMode == DrawMode.OwnerDrawVariable)
				{
					// 親だったら自分のサイズに追加する
					dropDownRect.top = this.RectangleToScreen(this.ClientRectangle).Bottom;

					// 高さはデフォルトのままだと素敵じゃないので
					// 最大項目数分の高さを・・
					if (this.DropDownHeight == 106)
					{
						// 106 is the ComboBox default DropDownHeight, so only an unchanged height
						// is replaced. For example, 8 items at ItemHeight 15 gives 8*15+2 = 122
						// pixels.
						hDropDown = this.MaxDropDownItems * this.ItemHeight + 2;
					}
					else { hDropDown = this.DropDownHeight; }
				}

				// The list is clamped to the bounding rectangle of all monitors, not just the one
				// holding the control.
				Rectangle totalBounds = GetAllScreenBounds();

				// Example: right edge 1920, width 200, left 1800; 1800+200 overflows, so left
				// becomes 1720.
				if ((dropDownRect.left + wDropDown) > totalBounds.Right)
					dropDownRect.left = (totalBounds.Right - wDropDown);

				if (dropDownRect.left < totalBounds.Left)
					dropDownRect.left = totalBounds.Left;

				// If the list would pass the bottom edge, it flips above the control so that its
				// bottom meets the control's top.
				if ((dropDownRect.top + hDropDown) > totalBounds.Bottom)
					dropDownRect.top = (this.RectangleToScreen(this.ClientRectangle).Top - hDropDown);

				if (dropDownRect.top < totalBounds.Top)
					dropDownRect.top = totalBounds.Top;

				// Width and height come from the computed values; SWP_NOACTIVATE stops the list
				// from taking activation.
				SetWindowPos(m.LParam, IntPtr.Zero, dropDownRect.left, dropDownRect.top, wDropDown, hDropDown, SWP.SWP_NOACTIVATE);
			}
			base.WndProc(ref m);
		}
		protected override void OnDropDown(EventArgs e)
		{
			this.listDropDown = false;
			base.OnDropDown(e);
		}
		private Rectangle GetAllScreenBounds()
		{
			Rectangle bounds = new Rectangle(0, 0, 0, 0);
			foreach (Screen scrn in Screen.AllScreens)
			{
				bounds = Rectangle.Union(bounds, scrn.Bounds);
			}
			return bounds;
		}
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			// Index -1 means there is no item to draw.
			if (e.Index == -1)
				return;

			// Item 0 is drawn as plain black text, with no background, swatch or focus rectangle,
			// and never reads Colors.
			if (e.Index == 0)
			{
				e.Graphics.DrawString(Items[e.Index].ToString(), this.Font, Brushes.Black, e.Bounds);
				return;
			}
			
			// アイテム文字列の取得
			string text = Items[e.Index].ToString();

			// アイテム色の取得
			Color clr = Color.FromArgb(
				255
				, (this.Colors[e.Index - 1] & 0xFF0000) >> 16
				, (this.Colors[e.Index - 1] & 0x00FF00) >> 8
				, this.Colors[e.Index - 1] & 0x000000FF
			);

			// 透明構成なら標準前景色を適用する
			if (clr.A == 0)
				clr = this.ForeColor;

			// 描画先を塗る・・コンボボックスをEnableプロパティで活性・非活性制御する
			// しない場合はEnabledプロパティを切ってデフォルト半透明灰色の処理に任せる方がかんたん
			if (this.Enabled == true)
			{
				// When selected, the control background is painted first, then an alpha-64 tint of
				// the item color over it. When disabled, no background is painted here.
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				{
					// 先にランプの背景色を塗る・・というか描く
					using (SolidBrush lampBackBrush = new SolidBrush(this.BackColor))
					{ e.Graphics.FillRectangle(lampBackBrush, e.Bounds); }
					// 矩形描画
					using (SolidBrush tintBrush = new SolidBrush(Color.FromArgb(64, clr.R, clr.G, clr.B)))
					{ e.Graphics.FillRectangle(tintBrush, e.Bounds); }
				}
				else
				{
					using (SolidBrush brush = new SolidBrush(e.BackColor))
					{ e.Graphics.FillRectangle(brush, e.Bounds); }
				}
			}

			// 文字描画
			using (StringFormat sf = new StringFormat())
			{
				// 上下中央表示にして・・
				sf.LineAlignment = StringAlignment.Center;

				// 色ランプ矩形を指定
				Rectangle lampRect = new Rectangle(
					e.Bounds.X + 2
					, e.Bounds.Y + 3
					, 8, 8);
				// Text starts 10 pixels in so it clears the 8-pixel swatch drawn at X+2.
				Rectangle strRect = new Rectangle(
					e.Bounds.X + 10
					, e.Bounds.Y
					, e.Bounds.Width - 10
					, e.Bounds.Height);

				// ブラシ決めて描画
				if (this.Enabled == true)
				{
					using (SolidBrush brush = new SolidBrush(clr))
					{
						e.Graphics.FillRectangle(brush, lampRect);
						e.Graphics.DrawString(text, e.Font, brush, strRect, sf);
					}
				}
				else
				{
					// When disabled, both the swatch and the text use GrayText, ignoring the item
					// color.
					using (SolidBrush brush = new SolidBrush(SystemColors.GrayText))
					{
						e.Graphics.FillRectangle(brush, lampRect);
						e.Graphics.DrawString(text, e.Font, brush, strRect, sf);
					}
				}
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}
    /// <summary>
    /// Wraps a newly created Button so a standard button can be placed on a ToolStrip.
    /// </summary>
    class toolstripButton : ToolStripControlHost
    {
        public toolstripButton() : base(new Button())
        {
        }
    }
}
