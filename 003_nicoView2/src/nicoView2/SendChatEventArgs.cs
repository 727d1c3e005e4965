/*
 * Event data that bundles a chat message, its command string and a TextBox, all held in public
 * fields.
 */
using System;
using System.Windows.Forms;

namespace nicoView2
{    
    public class SendChatEventArgs : EventArgs
    {
        public TextBox _msgfld;
        public string _msg;
        public string _cmd;

        /// <summary>
        /// Stores each argument exactly as given, without null checks or copying.
        /// </summary>
        public SendChatEventArgs(TextBox fld, string msg, string cmd) {
            this._msgfld = fld;
            this._msg = msg;
            this._cmd = cmd;
        }
    }
}
