/*
 * Carries an error message string, fixed at construction, to error-notification event handlers.
 */
using System;
using System.Windows.Forms;

namespace GartaRex
{
    //エラー通知イベントのクラス
    public class ReceivedErrorEventArgs : EventArgs
    {
        private string _errorMessage;
        public string ErrorMessage { get { return _errorMessage; } }

        public ReceivedErrorEventArgs(string msg)
        {
            _errorMessage = msg;
        }
    }
}
