// Stand-in for the SHOWROOM site used for runs and tests; not the real service.
// The comment stream: a TCP server speaking newline-framed UTF-8 lines.
//   client -> "SUB\t{broadcast_key}\n"   subscribes the connection to that key (several allowed)
//   client -> "PING\tshowroom\n"         answered with "ACK\tshowroom\n"
//   server -> "MSG\t{broadcast_key}\t{json}\n" for every message relayed to a subscribed key
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ShowroomStub
{
    public class CommentStream
    {
        class Client
        {
            public TcpClient Tcp;
            public Stream Stream;
            public readonly HashSet<string> Keys = new HashSet<string>();
        }

        readonly List<Client> _clients = new List<Client>();
        TcpListener _listener;

        public int Port { get; private set; }

        public void Start(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true, Name = "stub-stream-accept" }.Start();
        }

        public void Stop()
        {
            try { _listener?.Stop(); } catch { }
            lock (_clients)
            {
                foreach (var c in _clients) try { c.Tcp.Close(); } catch { }
                _clients.Clear();
            }
        }

        /// <summary>Number of connections subscribed to the key (lets tests wait for SUB).</summary>
        public int SubscriberCount(string key)
        {
            lock (_clients)
            {
                int n = 0;
                foreach (var c in _clients) if (c.Keys.Contains(key)) n++;
                return n;
            }
        }

        /// <summary>Sends "MSG\t{key}\t{json}\n" to every connection subscribed to key.</summary>
        public int Publish(string key, string json)
        {
            var bytes = Encoding.UTF8.GetBytes("MSG\t" + key + "\t" + json + "\n");
            List<Client> targets;
            lock (_clients) targets = _clients.FindAll(c => c.Keys.Contains(key));
            foreach (var c in targets) Send(c, bytes);
            return targets.Count;
        }

        void AcceptLoop()
        {
            while (true)
            {
                TcpClient tcp;
                try { tcp = _listener.AcceptTcpClient(); }
                catch { return; } // listener stopped
                tcp.SendTimeout = 3000; // a client that stops reading must not block the publishers
                var c = new Client { Tcp = tcp, Stream = tcp.GetStream() };
                lock (_clients) _clients.Add(c);
                new Thread(() => ReadLoop(c)) { IsBackground = true, Name = "stub-stream-client" }.Start();
            }
        }

        void ReadLoop(Client c)
        {
            try
            {
                var reader = new StreamReader(c.Stream, new UTF8Encoding(false));
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var f = line.TrimEnd('\r').Split('\t');
                    if (f[0] == "SUB" && f.Length > 1)
                    {
                        lock (_clients) c.Keys.Add(f[1]);
                    }
                    else if (f[0] == "PING")
                    {
                        Send(c, Encoding.UTF8.GetBytes("ACK\t" + (f.Length > 1 ? f[1] : "showroom") + "\n"));
                    }
                }
            }
            catch { } // reset by peer, closed by Stop, ...
            lock (_clients) _clients.Remove(c);
            try { c.Tcp.Close(); } catch { }
        }

        void Send(Client c, byte[] bytes)
        {
            try
            {
                lock (c) { c.Stream.Write(bytes, 0, bytes.Length); c.Stream.Flush(); }
            }
            catch
            {
                lock (_clients) _clients.Remove(c);
                try { c.Tcp.Close(); } catch { }
            }
        }
    }
}
