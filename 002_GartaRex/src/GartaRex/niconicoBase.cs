/*
 * Abstract base for site clients. It holds login mail and password, a CookieContainer created per
 * instance, and defaults of 4096-byte buffers and a 5000 ms timeout, plus accessSite, which
 * requests a URL with those cookies and closes the response unread.
 */
using System.Net;
using System.IO;

namespace GartaRex
{
    public abstract class niconicoBase
    {
        protected int _bufferSize;
        protected CookieContainer _cookies;
        protected string _mail;
        protected string _password;
        protected int _timeout;

        public niconicoBase ()
        {
            _cookies = new CookieContainer ();
            _bufferSize = 4096;
            _timeout = 5000;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the cookie container and defaults
        /// exist before the credentials are stored.
        /// </summary>
        public niconicoBase (string mail, string password)
            : this()
        {
            _mail = mail;
            _password = password;
        }

        protected void accessSite (string url)
        {
            HttpWebResponse response = null;
            try {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create (url);
                req.Timeout = _timeout;
                req.CookieContainer = _cookies;
                response = (HttpWebResponse)req.GetResponse ();
            } finally {
                if (response != null) {
                    response.Close ();
                }
            }
        }
    }
}
