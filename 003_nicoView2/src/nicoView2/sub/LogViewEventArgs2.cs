/*
 * Event arguments that carry a thread number, an id string and a live flag, all set once in a
 * constructor and then exposed read-only.
 */
using System;

namespace nicoView2.sub
{
    //コメを書き込むときに使うパラメータ
    // ReSharper disable once InconsistentNaming
    public class LogViewEventArgs2 : EventArgs
    {
        /// <summary>
        /// Only the id is given here, so TargetThread stays at the int default of 0.
        /// </summary>
        public LogViewEventArgs2(string id, bool live)
        {
            _id = id;
            _live = live;
        }

        /// <summary>
        /// Only the thread is given here, so TargetID stays null.
        /// </summary>
        public LogViewEventArgs2(int thread, bool live)
        {
            _thread = thread;
            _live = live;
        }

        public LogViewEventArgs2(int thread, string lid, bool live)
        {
            _thread = thread;
            _id = lid;
            _live = live;
        }

        // ReSharper disable once InconsistentNaming
        public int TargetThread => _thread;

        // ReSharper disable once InconsistentNaming
        public string TargetID => _id;

        public bool Live => _live;

        private readonly int _thread;
        private readonly string _id;
        private readonly bool _live;
    }
}
