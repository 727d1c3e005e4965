/*
 * Starts the viewer as a single instance. Command-line options become static auto-scan flags plus
 * a genre passed to Form1. A remote server is then registered so that messages from other
 * processes reach the form. If registration throws, the code treats another instance as running:
 * it optionally activates that one and exits without running the form. UI-thread exceptions are
 * appended to error.log in ConfigPath.
 */
using System;
using System.Runtime.CompilerServices;
using System.IO;
using System.Windows.Forms;
using GartaRex;

[assembly: InternalsVisibleTo("Tests")]

namespace nicoView2
{
    public static class Program
    {
        /// <summary>設定ファイルを置くフォルダー</summary>
        public static string ConfigPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "castviewer");

        // 自動巡回の起動オプション(FrmAutoScanが読んで消す)
        public static bool AutoScan;
        public static bool AutoScan_scanall;
        public static string AutoScan_time = "";
        public static string AutoScan_releasetime = "";
        public static string AutoScan_Action = "";

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += (s, e) => ErrorLogging(e.Exception);
            var form1 = new Form1(ParseArgs(args));
            // BeginInvoke queues each incoming message onto the form's UI thread. "@shutdown" and
            // "@active" are commands, and any other text is posted as an owner comment.
            try
            {
                // SleepNow (/shutdown) の依頼。@shutdown は自分で閉じるときと同じ道をたどる。@active は2重起動から
                nicoviewLink.RemoteObject.RegisterServer((command, name, message) => form1.BeginInvoke((Action)(() =>
                {
                    if (message == "@shutdown") form1.Close();
                    else if (message == "@active") form1.Activate();
                    else form1.PostOwnerComment(message, command, name);
                })));
            }
            catch
            {
                // 2重起動(サーバーは先に起動したほうにある): 設定があれば先のほうをアクティブにして終わる
                if (form1._setting.DuplicateActive) nicoviewLink.RemoteObject.PostToServer("@active");
                // Returning before Application.Run means this instance never shows its window.
                return;
            }
            Application.Run(form1);
        }

        /// <summary>
        /// /cat&lt;ジャンル&gt; /scanall /releasetime&lt;HHmm&gt; /autoscanopt&lt;n&gt; を読む。ジャンル名を返す
        /// </summary>
        static string ParseArgs(string[] args)
        {
            string cat = "";
            foreach (var a in args)
            {
                // Prefixes are cut off by length: "/cat" is 4 characters, while "/releasetime" and
                // "/autoscanopt" are 12, so "/releasetime0630" yields "0630". A later /cat
                // overrides an earlier one, and /cat alone leaves AutoScan false.
                if (a.StartsWith("/cat")) cat = a.Substring(4);
                else if (a == "/scanall") AutoScan = AutoScan_scanall = true;
                else if (a.StartsWith("/releasetime")) { AutoScan = true; AutoScan_releasetime = a.Substring(12); }
                else if (a.StartsWith("/autoscanopt")) { AutoScan = true; AutoScan_Action = a.Substring(12); }
            }
            return cat;
        }

        public static void ErrorLogging(Exception ex)
        {
            // CreateDirectory does nothing when the folder exists, so the append below always has
            // a folder to write to.
            Directory.CreateDirectory(ConfigPath);
            File.AppendAllText(Path.Combine(ConfigPath, "error.log"),
                Utility.MakeEnvironmentReport() + "\r\n" + Utility.MakeExceptionReport(ex) + "\r\n");
        }
    }
}
