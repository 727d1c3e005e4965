/*
 * Describes the outcome of a posted comment for event handlers, read from a chat_result element
 * such as the sample above. Two constructors parse XML, either from a string's first child node or
 * from a node passed in directly. The third copies the parsed fields of an existing instance and
 * attaches a text box, a message and an error count, which the parsing constructors leave empty.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace GartaRex
{
    /*
    <packet xmlns="http://live.nicovideo.jp/"><chat_result thread="1320958415" status="0" no="7"/></packet>
     */

    //チャット送信イベントのクラス
    public class ReceivedResultEventArgs : EventArgs
    {
        private string _liveid;
        private string _status;
        private int _no;
        private int _thread;
        private TextBox _txt;
        private string _msg;
        private int _postkeyErrorCount;

        public string liveid { get { return _liveid; } }
        public string status { get { return _status; } }
        public int no { get { return _no; } }
        public int thread { get { return _thread; } }
        public TextBox txt { get { return _txt; } }
        public string msg { get { return _msg; } }
        public int postkeyErrorCount { get { return _postkeyErrorCount; } }

        //XMLを分析する
        public ReceivedResultEventArgs(string xml, string liveid)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);
            Parse(xmlDoc.FirstChild, liveid);
        }

        //後からメッセージを追加するためだけに特化したコンストラクタ
        public ReceivedResultEventArgs(ReceivedResultEventArgs e, TextBox txt, string msg, int errorCount)
        {
            this._liveid = e.liveid;
            this._thread = e.thread;
            this._no = e.no;
            this._status = e.status;
            this._txt = txt;
            this._msg = msg;
            this._postkeyErrorCount = errorCount;
        }

        public ReceivedResultEventArgs(XmlNode node, string liveid)
        {
            Parse(node, liveid);
        }

        private void Parse(XmlNode node, string liveid)
        {
            this._liveid = liveid;
            // no gets -1 as its SelectInt fallback while thread gets 0, and status is kept as the
            // raw attribute text rather than a number.
            _no = Utility.SelectInt(node, "@no", -1);
            _status = Utility.SelectString(node, "@status");
            _thread = Utility.SelectInt(node, "@thread", 0);
        }
    }
}
