// Stand-in for the SHOWROOM site used for runs and tests; not the real service.
// Standalone entry point: ShowroomStub.exe [--port 8180] [--stream 8080] [--rooms file] [--bonus-after 20]
using System;
using System.Threading;

namespace ShowroomStub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 8180, stream = 8080, bonusAfter = 20;
            string rooms = null;
            for (int i = 0; i < args.Length; i++)
            {
                string next() => i + 1 < args.Length ? args[++i] : throw new ArgumentException("missing value after " + args[i]);
                switch (args[i])
                {
                    case "--port": port = int.Parse(next()); break;
                    case "--stream": stream = int.Parse(next()); break;
                    case "--rooms": rooms = next(); break;
                    case "--bonus-after": bonusAfter = int.Parse(next()); break;
                    default:
                        Console.Error.WriteLine("usage: ShowroomStub.exe [--port 8180] [--stream 8080] [--rooms file] [--bonus-after seconds]");
                        return 2;
                }
            }
            var server = new StubServer(rooms) { Log = Console.Out, BonusAfter = bonusAfter };
            server.Start(port, stream);
            Console.WriteLine(server.BaseUrl);
            Console.WriteLine($"comment stream: 127.0.0.1:{server.StreamPort}  csrf_token: {server.CsrfToken}");
            Console.WriteLine("control: /stub/live?room_url_key=K&live=1|0  /stub/comment?room_url_key=K&name=N&text=T  /stub/gift?room_url_key=K&name=N&gift_id=G&num=C");
            Thread.Sleep(Timeout.Infinite); // runs until killed; does not read stdin
            return 0;
        }
    }
}
