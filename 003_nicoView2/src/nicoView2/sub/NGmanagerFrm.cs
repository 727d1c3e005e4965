/*
 * Moves NG settings between an AppSetting object, an NGClient array and a CommentCheck on one side
 * and this form's controls and two grids on the other. The set methods fill the controls and grids
 * before the form is shown, and the get/update methods read them back after it closes. The cell
 * indices used throughout follow the column order built in InitializeComponent: source, type,
 * readonly, regex, case, server, registration time for the NG grid, and target, replacement,
 * regex, enabled for the conversion grid. Closing with OK re-runs the regex check on every row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using GartaRex;

namespace nicoView2.sub 
{
    public partial class NGmanagerFrm : Form
    {
        public NGmanagerFrm()
        {
            this.InitializeComponent();
            // Mono の DataGridView は RowValidating を出さないので、OK で閉じるとき各行を同じ確認にかけ、間違いがあれば閉じない
            this.FormClosing += (s, e) =>
            {
                // Only an OK close is checked, so cancel always closes without looking at the
                // grid.
                if (this.DialogResult != DialogResult.OK) { return; }
                foreach (DataGridViewRow dr in this.bufferedDataGridView1.Rows)
                {
                    var v = new DataGridViewCellCancelEventArgs(0, dr.Index);
                    // Clearing first removes the mark from rows corrected since the last OK
                    // attempt; a bad row gets it set again by the call below.
                    dr.ErrorText = null;
                    this.bufferedDataGridView1_RowValidating(this.bufferedDataGridView1, v);
                    // OR-ing keeps the form open if any single row failed, while still letting
                    // every row receive its error text.
                    e.Cancel |= v.Cancel;
                }
                // Mono は ErrorText を変えても描き直さない
                this.bufferedDataGridView1.Invalidate();
            };
        }
        public void setSetting(AppSetting setting)
        {
            //NG
            this.useNG.Checked = setting.useNG;
            // The enum value is used directly as the index into the three ngAction items, so it
            // must be -1, 0, 1 or 2, or the ComboBox throws.
            this.ngAction.SelectedIndex = (int)setting.ngAction;

            //NG通知
            this.ngNotify.Checked = setting.ngNotify;
            this.ngNotifyTemplate.Text = setting.ngNotifyTemplate;

            //自動NG
            this.forceNG.Value = setting.forceNG;
            this.forceNGNotify.Checked = setting.forceNGNotify;
            this.forceNGTemplate.Text = setting.forceNGTemplate;

            //文字超過NG
            this.limitValrodexNG.Value = setting.limitValrodexNG;
            // NumericUpDown throws when the value lies outside Minimum..Maximum, which is 0..2000
            // for both limits.
            this.limitUneiNG.Value = setting.limitUneiNG;

        }
        public void getSetting(AppSetting setting)
        {
            //NG
            setting.useNG = this.useNG.Checked;
            // -1 means no item is chosen, and it is stored as NgAction.None rather than cast.
            if (ngAction.SelectedIndex != -1)
            {
                setting.ngAction = (NgAction)ngAction.SelectedIndex;
            }
            else
            {
                setting.ngAction = NgAction.None;
            }

            //NG通知
            setting.ngNotify = this.ngNotify.Checked;
            setting.ngNotifyTemplate = this.ngNotifyTemplate.Text;

            //自動NG
            setting.forceNG = (int)this.forceNG.Value;
            setting.forceNGNotify = this.forceNGNotify.Checked;
            setting.forceNGTemplate = this.forceNGTemplate.Text;

            //文字超過NG
            setting.limitValrodexNG = (int)this.limitValrodexNG.Value;
            setting.limitUneiNG = (int)this.limitUneiNG.Value;
        }

        /// <summary>
        /// Rebuilds the NG grid from scratch with one row per NGClient. When source is given, the
        /// last row is filled with source and typ and selected as a proposed new entry. With user
        /// row adding left at its default, that last row is the grid's new-entry row.
        /// </summary>
        public void setListData(NGClient[] ngclients, string source, NGClient.TYPE typ)
        {
            this.bufferedDataGridView1.Rows.Clear();
            foreach (NGClient ngitem in ngclients)
            {
                DataGridViewRow dr = new DataGridViewRow();
                dr.CreateCells(this.bufferedDataGridView1);
                dr.Cells[0].Value = ngitem.Source;
                dr.Cells[1].Value = ngitem.Type.ToString();
                dr.Cells[2].Value = ngitem.Readonly;//読み取り専用かどうか
                dr.Cells[3].Value = ngitem.IsRegex;
                dr.Cells[4].Value = ngitem.IsUseCaseUnify;
                dr.Cells[5].Value = ngitem.isServer;
                // Stored as text in the current culture's format. getListData reads it back with
                // DateTime.Parse in the same culture.
                dr.Cells[6].Value = ngitem.RegisterTime.ToString();
                this.bufferedDataGridView1.Rows.Add(dr);
            }
            if (!string.IsNullOrEmpty(source))
            {
                int i = this.bufferedDataGridView1.RowCount - 1;
                DataGridViewRow dr = this.bufferedDataGridView1.Rows[i];
                dr.Cells[0].Value = source;
                dr.Cells[1].Value = typ.ToString();
                dr.Selected = true;
            }
        }

        /// <summary>
        /// Rebuilds the conversion grid with one row per rule, in the order getCommentConvRules
        /// yields them.
        /// </summary>
        public void setCommentCheckListData(CommentCheck commentCheck)
        {
            this.CommentCheckList.Rows.Clear();
            foreach (CommentConvRule rule in commentCheck.getCommentConvRules)
            {
                DataGridViewRow dr = new DataGridViewRow();
                dr.CreateCells(this.CommentCheckList);
                dr.Cells[0].Value = rule.oldstr;
                dr.Cells[1].Value = rule.newstr;
                dr.Cells[2].Value = rule.is_regex;
                dr.Cells[3].Value = rule.status;
                this.CommentCheckList.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Builds one NGClient per grid row that has a source. The new-entry row has a null source,
        /// so it is skipped. For example, a row with readonly and regex ticked and type "WORD"
        /// becomes TYPE.WORD with OPTION.Readonly | OPTION.IsRegex.
        /// </summary>
        public NGClient[] getListData()
        {
            List<NGClient> ret = new List<NGClient>();
            foreach (DataGridViewRow dr in this.bufferedDataGridView1.Rows)
            {
                //文字がなければ無視
                if (dr.Cells[0].Value == null) { continue; }
                NGClient.TYPE typ = NGClient.TYPE.ID;
                NGClient.OPTION opt = NGClient.OPTION.None;
                if (dr.Cells[2].Value != null && (bool)dr.Cells[2].Value) { opt |= NGClient.OPTION.Readonly; }
                if (dr.Cells[3].Value != null && (bool)dr.Cells[3].Value) { opt |= NGClient.OPTION.IsRegex; }
                if (dr.Cells[4].Value != null && (bool)dr.Cells[4].Value) { opt |= NGClient.OPTION.UseCaseUnify; }
                // A null or unknown type text matches no case and leaves the default ID.
                switch ((string)dr.Cells[1].Value)
                {
                    case "ID": typ = NGClient.TYPE.ID; break;
                    case "WORD": typ = NGClient.TYPE.WORD; break;
                    case "COMMAND": typ = NGClient.TYPE.COMMAND; break;
                }

                // Rows typed in by the user have no registration time, so they are stamped with
                // the moment of reading.
                DateTime time = DateTime.Now;
                if (dr.Cells[6].Value != null)
                {
                    time = DateTime.Parse((string)dr.Cells[6].Value);
                }
                NGClient val = new NGClient(typ, opt, (string)dr.Cells[0].Value, time);
                // isServer is not a constructor argument, so it is set on the built object
                // afterwards.
                if (dr.Cells[5].Value != null && (bool)dr.Cells[5].Value)
                {
                    val.isServer = true;
                }
                ret.Add(val);
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Replaces the whole rule list in cc with the grid's rows, so a rule deleted in the grid
        /// is gone afterwards. Unticked regex or enabled cells count as false.
        /// </summary>
        public void updateCommentCheckListData(CommentCheck cc)
        {
            List<CommentConvRule> ccs = new List<CommentConvRule>();
            foreach (DataGridViewRow dr in this.CommentCheckList.Rows)
            {
                //文字がなければ無視
                if (dr.Cells[0].Value == null) { continue; }
                bool isregex = false;
                bool active = false;
                if (dr.Cells[2].Value != null) { isregex = (bool)dr.Cells[2].Value; }
                if (dr.Cells[3].Value != null) { active = (bool)dr.Cells[3].Value; }

                string oldstr = (string)dr.Cells[0].Value;
                CommentConvRule val = new CommentConvRule(isregex, active, oldstr, (string)dr.Cells[1].Value);
                ccs.Add(val);
            }
            // The clear must come before the add, otherwise old rules would remain next to the
            // edited copies.
            cc.clearCheckList();
            cc.addCheckListRange(ccs.ToArray());
        }

        #region UI

        private void useNG_CheckedChanged(object sender, EventArgs e)
        {
            // Greys out the NG handling choice whenever NG checking is off.
            this.ngAction.Enabled = this.useNG.Checked;
        }

        private void ngNotify_CheckedChanged(object sender, EventArgs e)
        {
            this.ngNotifyTemplate.Enabled = this.ngNotify.Checked;
        }

        private void forceNG_ValueChanged(object sender, EventArgs e)
        {
            // The notify checkbox is usable only with NG on and a count above zero. For example, a
            // count of 0 disables it, which in turn disables the template below.
            this.forceNGNotify.Enabled = this.useNG.Checked && this.forceNG.Value > 0;
            this.forceNGTemplate.Enabled = this.useNG.Checked && this.forceNGNotify.Enabled && this.forceNGNotify.Checked;
        }

        private void forceNGNotify_CheckedChanged(object sender, EventArgs e)
        {
            // Uses the same rule as forceNG_ValueChanged, so the template stays usable only while
            // all three conditions hold.
            this.forceNGTemplate.Enabled = this.useNG.Checked && this.forceNGNotify.Enabled && this.forceNGNotify.Checked;
        }

        /// <summary>
        /// Cancelling stops the user from leaving a row whose source is marked as regex but does
        /// not parse. It is also called directly by the FormClosing handler with column 0 for each
        /// row.
        /// </summary>
        private void bufferedDataGridView1_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            BufferedDataGridView buffdata = (BufferedDataGridView)sender;
            // The new-entry row is skipped. Every other row is checked, not only the current dirty
            // one: Mono reports IsCurrentRowDirty false once the cell is committed.
            if (e.RowIndex == buffdata.NewRowIndex) { return; }
            //正規表現指定のとき、正規表現として正しいかチェックしてる
            if (buffdata.Rows[e.RowIndex].Cells["isregx_checkbox"].FormattedValue.ToString() == "True") 
            {
                try
                {
                    // The Regex is built only to see whether the pattern throws, and the object is
                    // discarded.
                    new Regex(buffdata.Rows[e.RowIndex].Cells["source_textbox"].FormattedValue.ToString(), RegexOptions.Compiled);
                }
                catch
                {
                    buffdata.Rows[e.RowIndex].ErrorText = "正規表現が間違ってます";
                    e.Cancel = true;
                }
            }
        }

        private void bufferedDataGridView1_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            BufferedDataGridView buffdata = (BufferedDataGridView)sender;

            // Runs after a row passes validation, so an earlier error mark on it is removed.
            buffdata.Rows[e.RowIndex].ErrorText = null;
        }

        #endregion



    }
}
