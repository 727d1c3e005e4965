/*
 * Carries a connected comment client and its thread number to connection event handlers, both
 * fixed at construction.
 */
using System;
using System.Web;

namespace GartaRex
{
    public class ConnectEventArgs : EventArgs
    {
        private int _thread;
        private ClsNicoXMLClient _client;

        public int thread { get { return _thread; } }
        public ClsNicoXMLClient Client { get { return _client; } }

        public ConnectEventArgs(ClsNicoXMLClient client,int thread)
        {
            _client = client;
            _thread = thread;
        }
    }
}
