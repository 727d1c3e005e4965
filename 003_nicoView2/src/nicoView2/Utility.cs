using System;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;

namespace nicoView2 {
    static class Utility {
        /// <summary>
        /// Relative path, so it resolves against the current working directory.
        /// </summary>
        public static string BACKUPUTIL = "backup\\valrodexCloudLink.exe";

        public static string MakeEnvironmentReport() {
            var asm = Assembly.GetEntryAssembly();
            var path = asm.Location;
            var ver = asm.GetName().Version.ToString();
            // Stays empty without a product attribute, so the report line starts with a bare
            // colon.
            var appName = "";
            var attrs = asm.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (attrs.Length > 0) {
                appName = ((AssemblyProductAttribute)attrs[0]).Product;
            }

            return $"User:{Environment.UserName}\r\nPath:{path}\r\nTime:{GartaRex.Utility.GetNowTime()}\r\nOS:{Environment.OSVersion.ToString()}\r\n{appName}:{ver}\r\n.net framework:{Environment.Version.ToString()}";
        }
        public static string MakeExceptionReport(Exception ex) {
            var sb = new System.Text.StringBuilder();

            // Walks the InnerException chain from outermost inward. A null exception yields an
            // empty string.
            while (ex != null) {
                sb.AppendFormat("Name:{0}\r\nMessage:{1}\r\nStackTrace:{2}\r\n", ex.GetType().Name, ex.Message, ex.StackTrace);
                ex = ex.InnerException;
            }

            return sb.ToString();
        }
    }
}
