/*
 * Starts one StubServer on a free loopback port for each test class that uses this fixture and
 * points Const.showroomliveUrl at it; Dispose stops it.
 */
using System;
using System.Net;
using System.Net.Sockets;
using GartaRex;
using ShowroomStub;

namespace Tests
{
    public sealed class ShowroomStubFixture : IDisposable
    {
        public readonly StubServer Server = new StubServer();

        public ShowroomStubFixture()
        {
            // Port 0 makes the system pick a free port, which is read and then released for the
            // server to bind.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Server.Start(port, 8080);
            Const.showroomliveUrl = Server.BaseUrl;
        }

        public void Dispose() => Server.Stop();
    }
}
