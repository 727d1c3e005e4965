/*
 * Exercises SleepNow in two ways: invalid switch combinations go through its entry point inside
 * the test process, and real runs start it as a child process whose standard output is compared.
 * The last test launches a copy of the viewer whose config points at the stub server and waits for
 * its socket. It then checks that SleepNow's /shutdown makes the viewer exit and save its
 * settings.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using GartaRex;
using Xunit;

namespace Tests
{
    public class SleepNowTests : IClassFixture<ShowroomStubFixture>
    {
        static readonly Assembly SleepNow = Assembly.Load("SleepNow");
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        [Theory]
        [InlineData("/resting /sleep", "/resting /sleepは同時指定は無効です")]
        [InlineData("/run /sleep", "/runと/sleepは同時指定は無効です")]
        [InlineData("/wait=x /run", "/wait=に続く数字がない、またはエラーです")]
        public void RejectedSwitchesPrintTheirMessage(string switches, string message)
        {
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            // Console output is redirected only for this call and restored in finally even if the
            // entry point throws; splitting on spaces gives the argument array the program would
            // receive.
            try { SleepNow.EntryPoint.Invoke(null, new object[] { switches.Split(' ') }); }
            finally { Console.SetOut(console); }
            Assert.Equal(message, output.ToString().Trim());
        }

        /// <summary>SleepNow.exe を(タスクから起動されるように)自分のプロセスで走らせ、出力を返す</summary>
        static string Run(string switches)
        {
            var start = new ProcessStartInfo(Path.Combine(Bin, "SleepNow.exe"), switches) { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 };
            // LANG and the UTF-8 decoding make the child's Japanese messages come back intact.
            start.EnvironmentVariables["LANG"] = "C.UTF-8";
            using (var p = Process.Start(start))
            {
                // ReadToEnd runs before WaitForExit, because waiting first could block for good
                // once the child fills the output pipe.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void WaitThenSleepCountsDownAndSuspends()
        {
            // With /wait=1 the countdown prints 1 and then 0 before the suspend line.
            Assert.Equal("起動待機中 1\n起動待機中 0\nSetSuspendState(hibernate=0, forceCritical=0, disableWakeEvent=0): スリープ\n", Run("/wait=1 /sleep"));
        }

        // a viewer of its own: castviewer.exe copied with its config pointing at the stand-in, its settings in the copy
        [Fact]
        public void ShutdownReachesTheViewer()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sleepnow" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The whole test bin is copied so the viewer in the copy runs with its own config
            // file; only the base URL in it is rewritten.
            foreach (var f in Directory.GetFiles(Bin)) File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            string config = Path.Combine(dir, "castviewer.exe.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("https://www.showroom-live.com/", Const.showroomliveUrl));
            var start = new ProcessStartInfo(Path.Combine(dir, "castviewer.exe")) { UseShellExecute = false };
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = dir;
            // the viewer's IPC socket (nicoviewLink.RemoteObject's port), made as Program registers the server just before opening
            // the window; SleepNow asks after its countdown, by when the window is up
            string socket = Path.Combine(Path.GetTempPath(), "しょころ(仮)");
            // A socket left by an earlier run would end the wait at once.
            File.Delete(socket);
            using (var viewer = Process.Start(start))
            {
                try
                {
                    // Waits up to 200 × 50 ms = 10 seconds, ending early if the viewer exits.
                    for (int i = 0; i < 200 && !File.Exists(socket) && !viewer.HasExited; i++) Thread.Sleep(50);
                    Run("/shutdown /wait=1");
                    // The viewer gets 10 seconds to exit; one still running is killed in finally
                    // so it does not outlive the test.
                    Assert.True(viewer.WaitForExit(10000));
                }
                finally { if (!viewer.HasExited) viewer.Kill(); }
            }
            // closed as by its own 終了: the settings are saved
            Assert.True(File.Exists(Path.Combine(dir, "castviewer", "setting.xml")));
        }
    }
}
