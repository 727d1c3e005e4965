/*
 * Carries one outgoing comment's text, its Use184 flag and a target language code to whoever
 * handles the send event.
 */
using System;

namespace valrodexBouyomiChan
{
    public class SendCommentEventArgs : EventArgs
    {
        public string Text;

        public bool Use184;
        public string TranslateTo;

        public SendCommentEventArgs(string text , bool use184 , string translateTo )
        {
            Text = text;
            Use184 = use184;
            TranslateTo = translateTo;
        }
    }//public SendCommentEventArgs : EventArgs
}
