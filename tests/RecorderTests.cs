/*
 * Tests for the recording plugin. They cover expanding file name tokens, recording the stub's
 * stream through the configured external program, and the comment player window that shows
 * comments up to the playback position. A RealProxy implements IPluginHost and answers only the
 * data folder, so Setting and RecMovie read their settings from a temp folder made per test.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using GartaRex;
using ShowroomStub;
using SRrecorder;
using valrodexPlugin2;
using Xunit;

namespace Tests
{
    public class RecorderTests
    {
        // IPluginHost with only ApplicationDataFolder answered
        class Host : RealProxy
        {
            readonly string dir;
            Host(string dir) : base(typeof(IPluginHost)) { this.dir = dir; }
            public static IPluginHost In(string dir) => (IPluginHost)new Host(dir).GetTransparentProxy();
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // Every call on the proxy returns dir for get_ApplicationDataFolder and null for
                // anything else.
                return new ReturnMessage(call.MethodName == "get_ApplicationDataFolder" ? dir : null, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// Only the start date, live id, title and room 100001 are set on the log entry the
        /// broadcast is built from.
        /// </summary>
        static broadcast Cast(DateTime start, string liveid, string title) =>
            new broadcast(new LiveLogInfo { Date = start, LiveId = liveid, LiveName = title, CommunityId = "100001" });

        static string TempDir()
        {
            var d = Path.Combine(Path.GetTempPath(), "rec" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        [Fact]
        public void ReplaceInfoExpandsTheFileNameTokens()
        {
            var cast = Cast(new DateTime(2024, 3, 5, 6, 7, 8), "123", " a/b ");
            // 2024-03-05 06:07:08 gives 20240305060708 for (開始時間), and the title " a/b " becomes
            // a_b, trimmed and with the slash replaced.
            Assert.Equal("20240305060708_123_a_b_2024-24-03-05",
                new RecMovie(null, null).ReplaceInfo(cast, "(開始時間)_(live_id)_(room_name)_(yyyy)-(yy)-(mm)-(dd)"));
        }

        [Fact]
        public void RecordingTheStandInStreamGivesAFile()
        {
            string dir = TempDir(), outdir = Path.Combine(dir, "rec");
            // The settings point recExefilename at the test output folder and name the output
            // after the live id; recParam carries the $URL$, $OUTDIR$ and $OUTFILE$ tokens.
            File.WriteAllText(Path.Combine(dir, "SRrecorder.json"), "{\"recExefilename\":\"" + AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/')
                + "\",\"recParam\":\"-i \\\"$URL$\\\" -vcodec copy -acodec copy -absf aac_adtstoasc \\\"$OUTDIR$/$OUTFILE$.mp4\\\"\",\"recOUTPATH\":\""
                + outdir + "\",\"recOUTFILE\":\"(live_id)\"}");
            var host = Host.In(dir);
            var rec = new RecMovie(new Setting(host), host);
            string status = Path.Combine(dir, "rec_status");
            // Reads the recorder's process id from the rec_status file, or "" when no entry is
            // left.
            Func<string> pid = () => Regex.Match(File.ReadAllText(status), "\"processid\":(\\d+)").Groups[1].Value;
            using (var stub = new StubServer())
            {
                stub.Start(18081, 18082);
                // The plugin's base URL is static, so it is pointed at the stub before the
                // streaming URL is requested.
                Const.showroomliveUrl = stub.BaseUrl;
                var url = ShowroomRecordingPlugin.GetStreamingUrl("100001", new System.Net.CookieContainer()).Result.streaming_url_list[0].url;
                Assert.True(rec.StartRecording(url, Cast(DateTime.Now, "777", "x")));
                // Waits up to 20 s for the recording process to end; GetProcessById throws
                // ArgumentException when the process has already exited.
                try { System.Diagnostics.Process.GetProcessById(int.Parse(pid())).WaitForExit(20000); } catch (ArgumentException) { }
            }
            // Live id 777 should give the file 7770001.mp4, with some content in it.
            Assert.True(new FileInfo(Path.Combine(outdir, "7770001.mp4")).Length > 0);
            // the ended recorder's entry is dropped from the status file
            for (int i = 0; i < 50 && pid() != ""; i++) Thread.Sleep(100);
            Assert.Equal("", pid());
        }

        [Fact]
        public void CommentsShowUpToThePlayerPositionPlusTheLag()
        {
            var cast = Cast(DateTime.Now.AddHours(-1), "1", "t");
            // Comments come 5, 15, 20, 60 and 100 s after the start; the one at 15 s reads 888.
            var chats = new[] { 5, 15, 20, 60, 100 }.Select((s, i) => new chat(false, 0, Utility.UnixTimeToDateTime(cast.start_time + s), "",
                s == 15 ? "888" : "c" + s, i, 0, "u" + i, 0, "n") { cast = cast }).ToArray();
            using (var form = new FrmComment(chats, "/tmp/none.mp4"))
            {
                form.Show();
                var grid = Find<DataGridView>(form);
                var player = Find<AxWMPLib.AxWindowsMediaPlayer>(form);
                Pump();
                // At the opening position two rows show, the later one at 00:20. The 888 comment
                // is not among them, and the 60 s comment has not appeared yet.
                Assert.Equal(2, grid.RowCount);
                Assert.Equal("00:20", grid.Rows[1].Cells[0].FormattedValue);
                // Moving the player to 30 s should bring in the 60 s comment as a third row.
                player.Ctlcontrols.currentPosition = 30;
                Pump();
                Assert.Equal(3, grid.RowCount);
            }

            // the first comment alone inside the lag shows too
            using (var form = new FrmComment(new[] { chats[0], chats[4] }, "/tmp/none.mp4"))
            {
                form.Show();
                Pump();
                // chats[0] at 5 s should be the only row; the one at 100 s stays out.
                Assert.Equal(1, Find<DataGridView>(form).RowCount);
            }
        }

        /// <summary>
        /// Depth-first search: returns c itself when it is a T, otherwise the first match among its
        /// children, or null.
        /// </summary>
        static T Find<T>(Control c) where T : Control =>
            c as T ?? c.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(x => x != null);

        static void Pump()
        {
            // Runs the message loop for 400 ms in 20 ms steps, so the shown form's timers and
            // layout get to run.
            for (var end = DateTime.Now.AddMilliseconds(400); DateTime.Now < end; Thread.Sleep(20))
                Application.DoEvents();
        }
    }
}
