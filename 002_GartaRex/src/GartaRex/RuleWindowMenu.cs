/*
 * Adds custom items to a form's system menu, the one opened from the title bar, through user32
 * calls, and runs a stored delegate when one of them is chosen. Add inserts a labelled item and
 * stores its delegate under the item id. AddSeparator inserts a divider with no handler, and
 * ModifyCheck sets or clears a check mark by position. The form must pass every window message to
 * WindowMenuProc, which claims only system-command messages whose id has a delegate.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GartaRex
{
    // WIN32APIでライセンス情報をタイトルバーメニューに加筆します
    // クラスは簡易的に作ったものであり、現状１ファイル想定などメニュー関連
    // は、とりあえず動かす事だけ念頭に置いています。
    //
    // このクラスを使うには、下記の通りにメソッドを組み込んでください
    //
    // Form部呼び出し
    //   wm = new RuleWindowMenu(this);
    //   wm.Add("about...", (int)MenuItem.ABOUT, -1, (Action<Form>)this.aboutProc);      // Aboutメニューを挿入 
    //   wm.AddSeparator();                                                              // セパレータ挿入
    //
    // Form部WndProc関数内に以下が必要
    //   if (wm.WindowMenuProc(ref m)) { return ; }

    /// <summary>
    /// タイトルバー右クリック時メニュー用ライセンス情報加筆クラス
    /// </summary>
    public class RuleWindowMenu
    {
        // WIN32API用
        [StructLayout(LayoutKind.Sequential)]
        struct MENUITEMINFO
        {
            /// <summary>
            /// The fields are laid out in order to mirror the Win32 MENUITEMINFO structure, and
            /// cbSize tells the API the size of this layout.
            /// </summary>
            internal uint cbSize;
            internal uint fMask;
            internal uint fType;
            internal uint fState;
            internal uint wID;
            internal IntPtr hSubMenu;
            internal IntPtr hbmpChecked;
            internal IntPtr hbmpUnchecked;
            internal uint dwItemData;
            internal string dwTypeData;
            internal uint cch;
            internal IntPtr hbmpItem;
        }
        /// <summary>
        /// Passing 0 for bRevert returns a handle to the window's own editable copy of the system
        /// menu.
        /// </summary>
        [DllImport("USER32.DLL")]
        static extern
        IntPtr GetSystemMenu(IntPtr hWnd, uint bRevert);
        [DllImportAttribute("USER32.DLL")]
        private static extern
        bool InsertMenuItem(
            IntPtr hMenu,
            uint uItem,
            bool fByPosition,
            ref MENUITEMINFO mii
        );
        [DllImport("user32.dll")]
        private static extern
               int CheckMenuItem(
              IntPtr hMenu,
              uint pos, 
              uint flags
           );

        // 呼び出し元となるFormと、イベント発生時に呼ぶdeleagete管理のための連想配列
        private Form form;
        /// <summary>
        /// Command id to handler; Dictionary.Add throws ArgumentException if an id is added twice,
        /// after the menu item has already been inserted.
        /// </summary>
        private Dictionary<Int64, Delegate> delegates;

        /// <summary>
        /// The value 8 is the checked flag that ModifyCheck passes to CheckMenuItem.
        /// </summary>
        const int MFS_CHECKED = 0x00000008;
        const int MFS_UNCHECKED = 0x00000000;


        const int MF_BYPOSITION = 0x00000400;
        const int MIIM_STATE = 0x00000001;
        const int MIIM_ID = 0x00000002;
        const int MIIM_SUBMENU = 0x00000004;
        const int MIIM_CHECKMARKS = 0x00000008;
        const int MIIM_TYPE = 0x00000010;
        const int MIIM_DATA = 0x00000020;
        const int MIIM_STRING = 0x00000040;
        const int MIIM_BITMAP = 0x00000080;
        const int MIIM_FTYPE = 0x00000100;
        const int MFT_STRING = 0x00000000;
        const int MFT_BITMAP = 0x00000004;
        const int MFT_MENUBARBREAK = 0x00000010;
        const int MFT_MENUBREAK = 0x00000020;
        const int MFT_OWNERDRAW = 0x00000100;
        const int MFT_RADIOCHECK = 0x00000200;
        const int MFT_SEPARATOR = 0x00000800;
        const int MFT_RIGHTORDER = 0x00002000;
        const int MFT_RIGHTJUSTIFY = 0x00004000;

        /// <summary>
        ///  RuleWindowMenu constructor (required parameters set)
        /// </summary>
        /// <param name="form">Form Instance</param>
        public RuleWindowMenu(Form form)
        {
            this.form = form;
            delegates = new Dictionary<Int64, Delegate>();
        }

        /// <summary>
        /// loc is a zero-based position, or -1; id is both the menu command id and the key of the
        /// handler.
        /// </summary>
        public void Add(string str, int id, int loc, Delegate onClick)
        {
            IntPtr menu = GetSystemMenu(form.Handle, 0);
            MENUITEMINFO mii = new MENUITEMINFO() {
                cbSize = (uint)Marshal.SizeOf(typeof(MENUITEMINFO)),
                fMask = MIIM_ID | MIIM_STRING,
                fType = MFT_MENUBARBREAK,
                fState = 0x00000000,
                wID = (uint)id,
                hSubMenu = IntPtr.Zero,
                hbmpChecked = IntPtr.Zero,
                hbmpUnchecked = IntPtr.Zero,
                dwItemData = 0x00000000,
                dwTypeData = str,
                cch = (uint)0,
                hbmpItem = IntPtr.Zero
            };

            // A loc of -1 passes fByPosition false, so uItem, 0xFFFFFFFF after the cast, is read
            // as an item id; any other value is a position.
            InsertMenuItem(menu, (uint)loc, (loc == -1 ? false : true), ref mii);

            // The handler is stored after insertion, and WindowMenuProc finds it by the same id.
            this.delegates.Add((Int64)id, onClick);
        }
        public void ModifyCheck(int loc, bool check)
        {
            IntPtr menu = GetSystemMenu(form.Handle, 0);
            // With check true the flags are 0x8 | 0x400 = 0x408, which checks the item at position
            // loc.
            CheckMenuItem(menu, (uint)loc, (uint)((check ? MFS_CHECKED : MFS_UNCHECKED) | MF_BYPOSITION));
        }

        public void AddSeparator(int loc = -1)
        {
            // The separator gets id 0 and no handler, so WindowMenuProc never claims a click on
            // it.
            IntPtr menu = GetSystemMenu(form.Handle, 0);
            MENUITEMINFO mii = new MENUITEMINFO() {
                cbSize = (uint)Marshal.SizeOf(typeof(MENUITEMINFO)),
                fMask = MIIM_FTYPE,
                fType = MFT_SEPARATOR,
                fState = 0x00000000,
                wID = 0,
                hSubMenu = IntPtr.Zero,
                hbmpChecked = IntPtr.Zero,
                hbmpUnchecked = IntPtr.Zero,
                dwItemData = 0x00000000,
                dwTypeData = string.Empty,
                cch = (uint)0,
                hbmpItem = IntPtr.Zero
            };

            InsertMenuItem(menu, (uint)loc, (loc == -1 ? false : true), ref mii);
        }

        /// <summary>
        /// メニュー用ウィンドウプロシージャ
        /// Form本体のプロシージャ内で "if (wm.WindowMenuProc(ref m)) { return ; }" を呼んでおいてください。
        /// </summary>
        /// <param name="m">メッセージ構造体</param>
        /// <returns>メニュー用のメッセージを処理したかどうか</returns>
        public bool WindowMenuProc(ref Message m)
        {
            try
            {

                // The value is read for every message, but it only counts as a command id when Msg
                // is 0x0112 (WM_SYSCOMMAND).
                Int64 commandId = m.WParam.ToInt64();
                // ウィンドウメニュー内のイベント発生のみ処理する
                if (m.Msg == 0x0112 && this.delegates.ContainsKey(commandId))
                {
                    // The delegate is called on its own target with the form, as Add's
                    // (Action<Form>) handlers take it.
                    this.delegates[commandId].DynamicInvoke(form);
                    // Returning true tells the form's WndProc to return early and skip its base
                    // handling.
                    return true;
                }
            }
            catch (Exception e)
            {
                // A handler's exception arrives wrapped by DynamicInvoke; it is written to the
                // console and false is returned, so the message still reaches the base WndProc.
                Console.WriteLine(e.Message);
            }
            return false;
        }

    }
}
