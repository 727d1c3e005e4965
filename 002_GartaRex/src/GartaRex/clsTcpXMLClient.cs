/*
 * TCP client that exchanges XML messages terminated by NUL bytes. Connect opens the socket and
 * starts a background thread running ReceiveLoop. That loop splits incoming bytes at each 0 byte,
 * decodes each piece as UTF-8 and raises OnReceivedData. Send appends the terminator and writes.
 * The On* hooks do nothing here, so subclasses override them; all of them except OnConnected run
 * on the receive thread.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GartaRex
{
    ///<summary>
    /// TCP/IPで接続し、NUL文字で区切ったXMLをやり取りするクライアント
    ///</summary>
    public class clsTcpXMLClient
    {
        private TcpClient _client;
        private NetworkStream _stream;

        ///<summary>接続しているTCPクライアント</summary>
        public TcpClient Client { get { return _client; } }

        ///<summary>サーバーに接続して受信を始める(失敗時は例外)</summary>
        public void Connect(string host, int port)
        {
            _client = new TcpClient(host, port);
            _stream = _client.GetStream();
            // The receive thread starts before OnConnected is raised, so OnReceivedData can fire
            // first.
            new Thread(ReceiveLoop) { IsBackground = true }.Start(_stream);
            OnConnected(EventArgs.Empty);
        }

        ///<summary>文字列をNUL終端で送信</summary>
        public bool Send(string data)
        {
            try
            {
                if (!data.EndsWith("\0")) data += "\0";
                byte[] bytes = Encoding.UTF8.GetBytes(data);
                _stream.Write(bytes, 0, bytes.Length);
                return true;
            }
            catch (Exception)
            {
                // Any exception, including a null data or a Send before Connect, becomes false.
                return false;
            }
        }

        private void ReceiveLoop(object o)
        {
            NetworkStream stream = (NetworkStream)o;
            var packet = new System.IO.MemoryStream();
            byte[] buffer = new byte[4096];
            try
            {
                int n;
                while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        // Splitting raw bytes before decoding keeps UTF-8 characters intact across
                        // reads, because 0 never occurs inside a multibyte sequence. For example,
                        // reads of "<a/>\0<b" and then "/>\0" raise "<a/>" and then "<b/>".
                        if (buffer[i] != 0) { packet.WriteByte(buffer[i]); continue; }
                        OnReceivedData(new ReceivedDataEventArgs(this, Encoding.UTF8.GetString(packet.ToArray())));
                        packet.SetLength(0);
                    }
                }
            }
            catch (Exception)
            {
            }
            _client.Close();
            OnDisconnected(EventArgs.Empty);
        }

        protected virtual void OnReceivedData(ReceivedDataEventArgs e)
        {
        }

        protected virtual void OnConnected(EventArgs e)
        {
        }

        protected virtual void OnDisconnected(EventArgs e)
        {
        }
    }
}
