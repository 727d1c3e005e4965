/*
 * Fetches a key for a thread from an address formatted from Const.getwaybackkeyUrl and keeps the
 * text after '='. The request is tried up to five times. Null comes back when every try fails or
 * anything throws.
 */
using System;
using System.Net;


namespace GartaRex.XMLSock
{
    public class Waybackkey { 
        private string _value;
        public static Waybackkey GetInstance(int thread, CookieContainer cookies) {
            try
            {
                // The same referer variable is passed by ref to every retry, so a value set by one
                // call carries into the next.
                string referer = "";
                string apiUrl = string.Format(Const.getwaybackkeyUrl, thread);
                for (int retry = 0; retry < 5; retry++)
                {
                    
                    string res = Utility.GetResponseText( apiUrl, cookies, 5000, ref referer);
                    if (res != null)
                    {
                        // The response must split into exactly two parts. For example, "key=abc"
                        // yields "abc", while "a=b=c" or text without '=' counts as a failed try.
                        string[] wayback = res.Split(new char[] { '=' });
                        if (wayback.Length == 2)
                        {
                            return new Waybackkey() {_value = wayback[1] };
                        }
                    }
                    System.Console.WriteLine("wayback retry");
                }

            }
            catch
            {
            }
            return null;
        }

        public static Waybackkey GetInstance(int thread)
        {
            return null;
        }
        public string Value { get {return _value; } }

    }
}
