/*
 * Three xUnit tests, each built only from its own objects: one parses viewer setting comments into
 * voice values, one reads a Settings object through its type converter as a property grid would,
 * and one publishes an object over .NET Remoting IPC. The last calls that object through a proxy
 * and checks that the calls raise events on the published instance.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using FNF.Utility;
using RemoteTranceObject;
using valrodexBouyomiChan;
using Xunit;

namespace Tests
{
    public class BouyomiTests
    {
        [Fact]
        public void SettingCommentGivesClampedVoiceValuesAndOtherCommentsNothing()
        {
            // The message mixes full-width digits, brackets and letter (１５０, （ ）, ｂ) with ASCII
            // ones, and the asserts show that both forms parse. Tone 300 comes back as 200 and
            // volume 0 as 1.
            string msg = "設定 速度（１５０） 音程(300) 音量(0) 声(ｂ)";
            var p = new UserProfile();
            Assert.True(UserProfile.IsSettingMessage(msg));
            Assert.True(p.Parse(msg));
            Assert.Equal(150, p.speed);
            Assert.Equal(200, p.tone);
            Assert.Equal(1, p.volume);
            Assert.Equal(VoiceType.Female2, p.type);

            // Parse on the same profile overwrites the earlier values. Speed 10 comes back as 50,
            // and the unknown voice letter x sets the type back to Default.
            Assert.True(p.Parse("voice(R) speed(10)"));
            Assert.Equal(VoiceType.Robot1, p.type);
            Assert.Equal(50, p.speed);
            Assert.True(p.Parse("声(x)"));
            Assert.Equal(VoiceType.Default, p.type);

            // Text that does not begin with the setting word is not a setting message. A setting
            // message whose value is not in brackets makes Parse return false and leaves the new
            // profile at speed -1 and Default.
            p = new UserProfile();
            Assert.False(UserProfile.IsSettingMessage("速度(150) こんにちは"));
            Assert.False(p.Parse("設定 こんにちは 速度150"));
            Assert.Equal(-1, p.speed);
            Assert.Equal(VoiceType.Default, p.type);
        }

        [Fact]
        public void SettingsGridShowsDisplayNamesAndWritesBack()
        {
            var s = new Settings();
            // The properties come from the object's type converter, not from plain reflection, so
            // the display names and the absence of sapiVolume are whatever that converter's
            // descriptors give.
            PropertyDescriptorCollection props = TypeDescriptor.GetConverter(s).GetProperties(s);
            PropertyDescriptor max = props["MaxLength"];
            Assert.Equal("02 文字数制限が有効なときこの文字数以上は読まない", max.DisplayName);
            Assert.Equal("ReadComment", props["ReadComment"].DisplayName);
            Assert.Null(props["sapiVolume"]);
            Assert.Equal(60, max.GetValue(s));
            // Writing through the descriptor has to reach the MaxLength value of the Settings
            // object itself.
            max.SetValue(s, 80);
            Assert.Equal(80, s.MaxLength);
        }

        [Fact]
        public void ClassFileInfoRaisesEventsInThePublishingProcess()
        {
            // A new GUID in the port name keeps repeated or parallel runs from opening the same
            // IPC pipe.
            string port = "BouyomiTests" + Guid.NewGuid().ToString("N");
            var server = new IpcServerChannel("bouyomi-test-server", port);
            var client = new IpcClientChannel(new Hashtable { { "name", "bouyomi-test-client" } }, null);
            ChannelServices.RegisterChannel(server, false);
            ChannelServices.RegisterChannel(client, false);
            try
            {
                var published = new ClassFileInfo();
                // The handlers go on the local published object while the calls below go through
                // the proxy, so got only fills if remoting carries each call back to this
                // instance.
                RemotingServices.Marshal(published, "ClassFileInfo");
                string got = "";
                published.OnInitialize += e => got += e.sessionInfo + e.configPath + e.pluginName + e.browsertype + ";";
                published.OnRemoteOpenLive += e => got += e.liveid + e.title + e.isOwner + ";";
                published.OnClose += e => got += "close";

                var remote = (ClassFileInfo)Activator.GetObject(typeof(ClassFileInfo), "ipc://" + port + "/ClassFileInfo");
                Assert.True(RemotingServices.IsTransparentProxy(remote));
                remote.RemoteInitialize("s", "c", "p", "b");
                remote.RemoteOpenLivePlugin("123", "t", true);
                remote.RemoteClose();
                // The expected string shows the argument order of each event and that true is
                // written as True.
                Assert.Equal("scpb;123tTrue;close", got);
            }
            finally
            {
                // Unregistering both channels frees their names for any later registration in the
                // same process.
                ChannelServices.UnregisterChannel(client);
                ChannelServices.UnregisterChannel(server);
            }
        }
    }
}
