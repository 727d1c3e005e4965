/*
 * Unit tests for parts that need no window: building a broadcast from room-status JSON, NG
 * filtering with its settings file, and the account store. Each test sends hand-written JSON, XML
 * or files through the real classes and checks what comes out. The NG test reuses one manager for
 * many checks, so each later check sees the entries that earlier steps added or removed.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using GartaRex;
using nicoView2;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class CoreTests
    {
        /// <summary>
        /// Reads a UTF-8 JSON string into T with DataContractJsonSerializer; malformed JSON throws
        /// instead of giving null.
        /// </summary>
        static T Json<T>(string json)
        {
            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(ms);
        }

        /// <summary>
        /// Builds a broadcast from four canned API answers. startedAt goes into the JSON unquoted,
        /// so passing "null" makes started_at a JSON null, while key is quoted as broadcast_key.
        /// The gift list holds a free gift, a hidden free gift and a paid gift, and the current
        /// user has free_num 99 only for gift 1.
        /// </summary>
        static broadcast RoomStatus(string startedAt, string key)
        {
            return new broadcast(
                Json<APIRoomStatus>("{\"live_id\":777,\"room_id\":42,\"room_name\":\"r\",\"started_at\":" + startedAt + ",\"broadcast_host\":\"127.0.0.1\",\"broadcast_port\":8080,\"broadcast_key\":\"" + key + "\",\"is_fav\":true}"),
                Json<APICsrfToken>("{\"csrf_token\":\"tok\"}"),
                Json<APILiveGiftGroups>("{\"gift_groups\":[{\"gift_list\":[{\"gift_id\":1,\"gift_name\":\"星(赤)\",\"free\":true},{\"gift_id\":2,\"gift_name\":\"種(虹)\",\"free\":true,\"is_hidden\":true},{\"gift_id\":3,\"gift_name\":\"ハート\",\"free\":false}]}]}"),
                Json<APILiveCurrentUser>("{\"gift_list\":{\"normal\":[{\"gift_id\":1,\"free_num\":99}]}}"),
                "owner");
        }

        [Fact]
        public void BroadcastFromRoomStatusKeepsFreeGiftsAndThread()
        {
            // A numeric start time should give status "ok", the hex before the colon of the key
            // should give ms_thread 0x1a2b, and exactly one gift entry should remain, carrying
            // free_num 99 from the current-user answer.
            broadcast live = RoomStatus("1700000000", "1a2b:abcdef");
            Assert.Equal("ok", live.status);
            Assert.Equal(0x1a2b, live.ms_thread);
            Assert.Equal("tok", live.PressPostKey);
            var gift = Assert.Single(live.giftinfo_list);
            Assert.Equal(99, gift.free_num);

            // With started_at null the status is "closed"; for the key "0000abcd99:x" the expected
            // thread is 0xabcd.
            broadcast closed = RoomStatus("null", "0000abcd99:x");
            Assert.Equal("closed", closed.status);
            Assert.Equal(0xabcd, closed.ms_thread);
        }

        [Fact]
        public void NgManagerHidesWordsUsersAndCommandsAndFollowsNgCommands()
        {
            var ng = new NgManager();
            ng.addNg(NGClient.TYPE.WORD, "spam");
            ng.addNg(NGClient.TYPE.ID, "sr1");
            ng.addNg(NGClient.TYPE.COMMAND, "red");
            // Builds a chat from user, mail and text, runs it through the shared manager and
            // returns why it was hidden.
            Func<string, string, string, Filteringtype> check = (user, mail, text) =>
            {
                var c = new chat(false, 0, DateTime.Now, mail, text, 1, 1, user, 0);
                ng.Filtering(c);
                return c.FilteredReason;
            };
            Assert.Equal(Filteringtype.Word, check("sr2", "", "buy spam now"));
            Assert.Equal(Filteringtype.Id, check("sr1", "", "hi"));
            Assert.Equal(Filteringtype.Command, check("sr2", "big red", "hi"));
            // The mail "184" holds no NG command, so nothing hides this chat.
            Assert.Equal(Filteringtype.None, check("sr2", "184", "hi"));

            // NG commands arrive as chat text: /ngadd adds a WORD entry, and the /ngdel below
            // removes the ID entry for sr1.
            ng.OperateNgCommand(new chat(false, 0, DateTime.Now, "", "/ngadd WORD \"egg\"", 2, 1, "sr9", 0));
            Assert.Equal(Filteringtype.Word, check("sr2", "", "an egg"));
            ng.OperateNgCommand(new chat(false, 0, DateTime.Now, "", "/ngdel ID \"sr1\"", 3, 1, "sr9", 0));
            Assert.Equal(Filteringtype.None, check("sr1", "", "hi"));
            // With UseCaseUnify the entry stored as "a.b" should also match "A.B".
            ng.RegisterNgClient(new[] { new NGClient(NGClient.TYPE.WORD, NGClient.OPTION.UseCaseUnify, "a.b") });
            Assert.Equal(Filteringtype.Word, check("sr2", "", "x A.B y"));

            // Saving, then loading into a fresh manager, must give the same number of entries.
            string file = Path.GetTempFileName();
            ng.SaveSetting(file);
            var loaded = new NgManager();
            loaded.LoadSetting(file);
            Assert.Equal(ng.NgClients.Length, loaded.NgClients.Length);

            // Loading again replaces the entries; the type is read whatever its case.
            File.WriteAllText(file, "<root><nglist><ngclient><type>ID</type><source>sr5</source><register_time>0</register_time></ngclient></nglist></root>");
            ng.LoadSetting(file);
            Assert.Equal(Filteringtype.None, check("sr2", "", "an egg"));
            Assert.Equal(Filteringtype.Id, check("sr5", "", "hi"));
        }

        [Fact]
        public void AccountManageSavesLoadsAndFindsTheDefaultUser()
        {
            // The file does not exist yet, so the manager should start with an empty user list.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            var am = new AccountManage(file);
            Assert.Empty(am.accountList.users);
            am.accountList.users.Add(new AccountManage.AccountList_user { userid = "1000", name = "viewer" });
            am.accountList.users.Add(new AccountManage.AccountList_user { userid = "2000", name = "other" });
            am.accountList.default_user = "2000";
            am.SaveSetting();

            var again = new AccountManage(file);
            // GetAccount with no id returns the default_user entry and an unknown id gives null;
            // GetAccountString gives "" for the unknown id and "other-()" for the default account.
            Assert.Equal("other", again.GetAccount().name);
            Assert.Equal("viewer", again.GetAccount("1000").name);
            Assert.Null(again.GetAccount("3000"));
            Assert.Equal("", again.GetAccountString("3000"));
            Assert.Equal("other-()", again.GetAccountString());

            // Unparsable JSON in the file should leave an empty user list rather than throw.
            File.WriteAllText(file, "{broken");
            Assert.Empty(new AccountManage(file).accountList.users);
        }
    }
}
