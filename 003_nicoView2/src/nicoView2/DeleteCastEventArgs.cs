/*
 * Holds two event-argument types: one carries values fixed once in its constructor, and the other
 * carries no data.
 */
using System;

namespace nicoView2
{
    /// <summary>
    /// 放送をリストから消すときの情報
    /// </summary>
    public class DeleteCastEventArgs : EventArgs
    {
        public string liveid { get; }
        public string default_community { get; }
        public int ms_thread { get; }
        /// <summary>同じコミュの接続がほかにない</summary>
        public bool lastCastOfCommunity { get; }
        /// <summary>保存ログではない(コメントを保存する)</summary>
        public bool notSavedLog { get; }

        /// <summary>
        /// The values are set only here, since the get-only properties cannot change afterwards.
        /// </summary>
        public DeleteCastEventArgs(string liveid, string default_community, int ms_thread, bool lastCastOfCommunity, bool notSavedLog)
        {
            this.liveid = liveid;
            this.default_community = default_community;
            this.ms_thread = ms_thread;
            this.lastCastOfCommunity = lastCastOfCommunity;
            this.notSavedLog = notSavedLog;
        }
    }

    /// <summary>
    /// Carries no data, so a handler learns only that the event fired.
    /// </summary>
    public class DoubleClickUserEventArgs : EventArgs
    {
    }
}
