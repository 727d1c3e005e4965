using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GartaRex;
using GartaRex.XMLSock;
using ShowroomStub;
using Xunit;

namespace Tests
{
    public sealed class ShowroomStubFixture : IDisposable
    {
        public readonly StubServer Server = new StubServer();

        public ShowroomStubFixture()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Server.Start(port, 8080);
            Const.showroomliveUrl = Server.BaseUrl;
        }

        public void Dispose() => Server.Stop();
    }

    public class ShowroomTests : IClassFixture<ShowroomStubFixture>
    {
        readonly StubServer server;

        public ShowroomTests(ShowroomStubFixture f) { server = f.Server; }

        static bool WaitFor(Func<bool> cond)
        {
            for (int i = 0; i < 100 && !cond(); i++) Thread.Sleep(50);
            return cond();
        }

        [Fact]
        public void LiveRoomGivesBroadcastWithStreamTokenAndFreeGifts()
        {
            broadcast cast = Utility.GetPlayerStatus("https://www.showroom-live.com/idol_sakura?autoscan", false);
            Assert.Equal("ok", cast.status);
            Assert.Equal("127.0.0.1", cast.ms_addr);
            Assert.Matches("^[0-9a-f]{8}:", cast.broadcast_key);
            Assert.Equal(server.CsrfToken, cast.PressPostKey);
            Assert.Equal(new[] { "星(赤):99", "星(黄):50", "種(赤):10" }, cast.giftinfo_list.Select(g => g.gift_name + ":" + g.free_num));
        }

        [Fact]
        public void ClosedRoomGivesClosedAndNextLive()
        {
            broadcast cast = Utility.GetPlayerStatus("idol_hana", false);
            Assert.Equal("closed", cast.status);
            Assert.Equal(1893488400, Utility.getRoomNextLive(int.Parse(cast.default_community), null).epoch);
        }

        [Fact]
        public void FollowAndUnfollowShowInFollowedRooms()
        {
            string token = Utility.getCsrf_Token(Utility.pubcookieContainer).csrf_token;
            Assert.True(Utility.ChangeFollowStatus("100003", 1, token));
            var rooms = Utility.getFollowroomsAsync(Utility.pubcookieContainer).Result;
            Assert.Equal(5, rooms.Length);
            Assert.Contains(rooms, r => r.room_url == "seiyu_mio" && r.islive);
            Assert.True(Utility.ChangeFollowStatus("100003", 0, token));
            Assert.DoesNotContain(Utility.getFollowroomsAsync(null).Result, r => r.room_id == "100003");
        }

        [Fact]
        public void PostedCommentComesBackOnStream()
        {
            broadcast cast = Utility.GetPlayerStatus("seiyu_mio", false);
            var chats = new ConcurrentQueue<chat>();
            using (var stream = new SRStream())
            {
                stream.ReceiveChat += (s, e) => chats.Enqueue(e.chat);
                Assert.True(stream.ReceiveChatAsync(cast));
                Assert.True(WaitFor(() => server.Subscribers("seiyu_mio") == 1));
                Assert.True(stream.PostCommentResult("こんにちは stub"));
                Assert.True(WaitFor(() => chats.Any(c => c.Message == "こんにちは stub")));
                stream.StopStream();
            }
        }
    }
}
