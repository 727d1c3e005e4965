/*
 * Stops a running castviewer, restarts it, or suspends the machine, depending on command-line
 * switches. Main first finds the viewer's path from its process, or on Mono from a mono-sgen
 * process that loaded castviewer.exe. It then turns the switches into flags and rejects
 * conflicting combinations. The stop phase runs before the start or suspend phase, and each phase
 * is preceded by a console countdown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;

namespace SleeoNow
{
    class Program
    {
        /// <summary>
        /// Used as the IPC port name in the remoting URL, so the viewer's server channel has to be
        /// listening under this same name.
        /// </summary>
        private static string productname = "しょころ(仮)";

        /// <summary>
        /// Passing true as hibernate hibernates the machine and false sleeps it; disableWakeEvent
        /// false leaves wake events enabled.
        /// </summary>
        [DllImport("Powrprof.dll", SetLastError = true)]
        public static extern bool SetSuspendState(
            bool hibernate,
            bool forceCritical,
            bool disableWakeEvent);

        static void Main(string[] args)
        {
            string castviewer_path = "";
            bool shutdown = false;
            bool wait = false;
            // Defaults to 5, so both countdowns run even without /wait; /wait=N replaces it.
            int wait_time = 5;
            bool start = false;
            bool sleep = false;
            bool rest = false;

            try
            {
                // First throws when no castviewer process exists, which falls through to the Mono
                // check below.
                castviewer_path = Process.GetProcessesByName("castviewer").First().MainModule.FileName;
            }
            catch
            {
                // Mono: the viewer's process is mono-sgen, so look for the one that loaded castviewer.exe.
                try
                {
                    // In this case the path is taken from this program's own directory, not from
                    // the process.
                    if (Process.GetProcessesByName("mono-sgen").Any(p => p.Modules.Cast<ProcessModule>().Any(m => m.ModuleName == "castviewer.exe")))
                        castviewer_path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), @"castviewer.exe");
                }
                catch { }
            }

            foreach (var arg in args)
            {
                // Switches are matched by prefix, so "/run/p…" sets start.
                if (arg.StartsWith("/shutdown")) shutdown = true;
                else if (arg.StartsWith("/wait"))
                {
                    wait = true;
                    try
                    {
                        // Substring(6) skips "/wait=": "/wait=10" gives 10. A bare "/wait" throws
                        // and "/wait=0" parses to 0, so both lead to the rejection below.
                        wait_time = int.Parse(arg.Substring(6));
                    }
                    catch
                    {
                        wait_time = 0;
                    }
                }
                else if (arg.StartsWith("/run")) start = true;
                else if (arg.StartsWith("/sleep")) sleep = true;
                else if (arg.StartsWith("/resting")) rest = true;
            }

            if (rest && sleep)
            {
                System.Console.WriteLine("/resting /sleepは同時指定は無効です");
                return;
            }
            if (start && sleep)
            {
                System.Console.WriteLine("/runと/sleepは同時指定は無効です");
                return;
            }
            if (wait && wait_time == 0)
            {
                System.Console.WriteLine("/wait=に続く数字がない、またはエラーです");
                return;
            }


            // Only a viewer that was actually found is stopped, and /run also stops it first so it
            // can be restarted.
            if (!string.IsNullOrWhiteSpace(castviewer_path) && (shutdown || start))
            {
                if (wait_time > 0) countdown("停止", wait_time);

                try
                {
                    var channel = new IpcClientChannel();
                    ChannelServices.RegisterChannel(channel, false);
                    RemotingConfiguration.RegisterWellKnownClientType(typeof(nicoviewLink.RemoteObject), "ipc://" + productname + "/Program");
                    var obj = new nicoviewLink.RemoteObject();
                    // Any remoting failure is swallowed, and the start or suspend phase still
                    // runs.
                    obj.RemotePostOwnerComment("", "", "@shutdown");
                }
                catch { }
            }

            if (start || sleep || rest)
            {
                // With /run this is a second full countdown after the stop countdown.
                if (wait_time > 0) countdown("起動", wait_time);

                if (start)
                {
                    string exec;
                    string run_args;
                    if (string.IsNullOrWhiteSpace(castviewer_path))
                    {
                        exec = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), @"castviewer.exe");
                    }
                    else exec = castviewer_path;

                    var cmdline = Environment.CommandLine;
                    var p_start = cmdline.IndexOf("/p\"");
                    var quote_end = cmdline.LastIndexOf("\"");
                    // A p_start of 0 is treated as not found, and quote_end falls back to the last
                    // quote anywhere on the line.
                    if (p_start > 0 && quote_end > 0)
                    {
                        // For a command line ending `/p"-a -b"`, p_start points at `/p"` and quote_end at the
                        // final quote, so run_args is `-a -b`; the start index skips the three characters
                        // of `/p"`.
                        run_args = cmdline.Substring(p_start + 3, quote_end - p_start - 3);
                    }
                    else
                    {
                        // Mono re-quotes the command line, so `/p"` is not in it; the argument holds the
                        // switch without its quotes, e.g. `/p/catアイドル /scanall` (or `/run/p…`).
                        var p = args.FirstOrDefault(a => a.Contains("/p"));
                        run_args = p == null ? "" : p.Substring(p.IndexOf("/p") + 2);
                    }
                    Process.Start(exec, run_args);
                }
                // /sleep and /resting were rejected together above, so at most one suspend call
                // runs.
                if (sleep) SetSuspendState(false, false, false);
                if (rest) SetSuspendState(true, false, false);
            }
        }

        private static void countdown(string msg, int wait_time)
        {
            // Runs wait_time + 1 times: for 5 it prints 5 down to 0 and takes about six seconds.
            // Each line overwrites the console's top row.
            for (var n = 0; n <= wait_time; n++)
            {
                Console.SetCursorPosition(0, 0);
                Console.WriteLine("{0}待機中 {1}", msg, wait_time - n);
                Thread.Sleep(1000);
            }
        }
    }
}
