/*
 * Rewrites chat comment text with an ordered list of replacement rules that is loaded from and
 * saved to an XML file. saveList writes each rule as an ngitem element, with is_regex and status
 * attributes and old and new children, which is the shape the CommentConvRule(string) constructor
 * reads when loadList parses each child of the root. checkString runs the enabled rules in list
 * order, each on the previous rule's output, so an earlier rule can create or remove text that a
 * later rule matches.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using GartaRex;

namespace nicoView2.sub {
    public class CommentCheck {
        private List<CommentConvRule> _convertList;
        /// <summary>
        /// Set only by loadList, true when it found at least one rule; the add and clear methods
        /// leave it unchanged, so rules added after a load that found none are not applied by
        /// checkString.
        /// </summary>
        private bool _enable;

        public CommentCheck() {
            _convertList = new List<CommentConvRule>();
        }

        public CommentConvRule[] getCommentConvRules {
            get { return _convertList.ToArray(); }
        }

        /// <summary>
        /// 設定リストのロード
        /// </summary>
        public void loadList(string fname) {
            _convertList.Clear();
            _enable = false;
            if (!System.IO.File.Exists(fname)) {
                // A missing file falls back to NGlist.xml beside the executing assembly; if that
                // is missing too, the list stays empty and disabled.
                fname = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\NGlist.xml";
                if (!System.IO.File.Exists(fname)) {
                    return;
                }
            }

            try {
                foreach (var node in XElement.Load(fname).Nodes()) {
                    try {
                        // A malformed item, for example one without an old or new child, still
                        // yields a rule, because its constructor swallows the error and leaves
                        // status false, so the rule is kept but never applied.
                        _convertList.Add(new CommentConvRule(node.ToString()));
                    } catch { }
                }
            } catch {
                // Reached when the file itself cannot be loaded as XML, before any rule was added.
                Utility.LoadSettingError(null, this.GetType().Name, fname);
            }

            if (_convertList.Count > 0) {
                _enable = true;
            }
        }

        /// <summary>
        /// 設定リストの保存
        /// </summary>
        public void saveList(string fname) {
            XElement set_e = new XElement("nglist", new XAttribute("comment", "やります！アンコちゃん!"));
            foreach (CommentConvRule rule in _convertList) {
                try {
                    set_e.Add(
                        new XElement("ngitem",
                            new XAttribute("is_regex", (rule.is_regex ? "True" : "False")),
                            new XAttribute("status", (rule.status ? "True" : "False")),
                            new XElement("old", rule.oldstr),
                            new XElement("new", rule.newstr)
                        )
                    );
                } catch {
                }
            }
            try {
                set_e.Save(fname);
            } catch (Exception ex) {
                // A failed write shows a warning box naming this class, the file and the exception
                // message; the method does not throw.
                MessageBox.Show(string.Format("{0} の設定ファイルを保存できませんでした。\r\n{1}\r\n{2}", this.GetType().Name, fname, ex.Message), this.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public void addCheckList(CommentConvRule rule) {
            _convertList.Add(rule);
        }

        public void addCheckListRange(CommentConvRule[] rule) {
            _convertList.AddRange(rule);
        }

        /// <summary>
        /// チェックリストをクリアする
        /// </summary>
        public void clearCheckList() {
            _convertList.Clear();
        }

        /// <summary>
        /// コメント内容をルール基準でチェックする
        /// </summary>
        public string checkString(string str) {
            if (!_enable) return str;

            // URLがふくまれていたら、処理を素通りする
            if (Regex.Match(str, Const.pattern_url, RegexOptions.Singleline).Success) {
                // A match of Const.pattern_url anywhere in the comment returns the whole comment
                // untouched.
                return str;
            }

            // コマンドであると判定できるとき処理を戻す
            if (!string.IsNullOrEmpty(str)) {
                // Comments that begin with a half-width or full-width slash count as commands and
                // are returned as is.
                if (str.StartsWith("/") || str.StartsWith("／")) {
                    return str;
                }
            }

            string ret_str = str;
            foreach (CommentConvRule rule in _convertList) {
                // Errors are handled per rule: an invalid pattern, or an empty oldstr in plain
                // mode where String.Replace throws, skips only that rule and keeps the text
                // produced so far.
                try {
                    if (rule.status) {
                        if (rule.is_regex) {
                            // Example: oldstr "w{3,}" with newstr "www" turns "wwwwww" into "www";
                            // newstr may also use group references such as $1.
                            ret_str = Regex.Replace(ret_str, rule.oldstr, rule.newstr);
                        } else {
                            ret_str = ret_str.Replace(rule.oldstr, rule.newstr);
                        }
                    }
                } catch {
                }
            }
            return ret_str;
        }
    }

    /// <summary>
    /// 字句解析ルールの各アイテムに相当するクラス
    /// </summary>
    public class CommentConvRule {
        private string _old;
        private string _new;
        private bool _is_regex;
        private bool _status;

        /// <summary>
        /// 置換え前文字列
        /// </summary>
        public string oldstr {
            get { return _old; }
        }

        /// <summary>
        /// 置換え後文字列
        /// </summary>
        public string newstr {
            get { return _new; }
        }

        /// <summary>
        /// 正規表現使用状態
        /// </summary>
        public bool is_regex {
            get { return _is_regex; }
        }

        /// <summary>
        /// 変換アイテムの状態
        /// </summary>
        public bool status {
            get { return _status; }
        }

        public CommentConvRule(string xmlstr) {
            // An empty string leaves oldstr and newstr null and both flags false.
            if (string.IsNullOrEmpty(xmlstr)) {
                return;
            }
            XmlDocument xd = new XmlDocument();
            try {
                _new = "";
                _old = "";
                xd.LoadXml(xmlstr);
                // An item without an old or new child throws here, and the catch leaves status
                // false.
                if (xd.ChildNodes[0]["old"].FirstChild != null) {
                    _old = xd.ChildNodes[0]["old"].FirstChild.Value;
                }
                if (xd.ChildNodes[0]["new"].FirstChild != null) {
                    _new = xd.ChildNodes[0]["new"].FirstChild.Value;
                }
                if (xd.ChildNodes[0].Attributes["is_regex"] != null) {
                    _is_regex = (xd.ChildNodes[0].Attributes["is_regex"].Value == "True");
                } else {
                    _is_regex = false;
                }
                // A missing status attribute means enabled and a missing is_regex means plain
                // text; any value other than exactly "True" counts as false, so "true" disables
                // the rule.
                if (xd.ChildNodes[0].Attributes["status"] != null) {
                    _status = (xd.ChildNodes[0].Attributes["status"].Value == "True");
                } else {
                    _status = true;
                }
            } catch {
            }
        }

        /// <summary>
        /// Takes the values as given, without checking that oldString is a valid pattern when
        /// is_regex is true.
        /// </summary>
        public CommentConvRule(bool is_regex, bool status, string oldString, string newString) {
            _new = newString;
            _old = oldString;
            _is_regex = is_regex;
            _status = status;
        }
    }
}
