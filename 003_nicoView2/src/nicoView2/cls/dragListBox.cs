/*
 * ListBox whose items the user reorders by dragging with the left button: the press records the
 * selected index, and the release moves that item to whichever index is selected then.
 */
using System;
using System.Windows.Forms;

namespace nicoView2.cls
{
    public class dragListBox : ListBox
    {
        private int listSelectNo;

        public dragListBox()
        {
            MouseDown += new MouseEventHandler(dragListBox_MouseDown);
            MouseUp += new MouseEventHandler(dragListBox_MouseUp);
        }

        /// <summary>
        /// Example: items A,B,C,D, press on B (1), release on D (3): RemoveAt(1) gives A,C,D and
        /// Insert(3) gives A,C,D,B.
        /// </summary>
        private void dragListBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;

            ListBox lb = (ListBox)sender;
            int selNo = lb.SelectedIndex;
            //選択されていないか、範囲外の場合は、戻る
            if (selNo < 0) return;
            if (selNo > (lb.Items.Count - 1)) return;
            if (listSelectNo < 0) return;

            //選択した項目を、目的の位置に移動する
            Object selObj = lb.Items[listSelectNo];
            lb.Items.RemoveAt(listSelectNo);
            lb.Items.Insert(selNo, selObj);
            lb.SelectedIndex = selNo;
        }

        private void dragListBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            ListBox lb = (ListBox)sender;
            listSelectNo = lb.SelectedIndex;

        }
    }
}
