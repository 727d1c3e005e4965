/*
 * Finds plugin classes in the DLLs of a folder and later creates them for a host. FindPlugins
 * loads each DLL, keeps the public concrete classes that implement IPlugin and records each
 * class's name and file as a PluginInfo. CreateInstance then loads that file by path, creates the
 * class by name and sets its host before returning it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GartaRex;


namespace nicoView2 {
  public interface IPluginInfo {
    valrodexPlugin2.IPlugin CreateInstance(valrodexPlugin2.IPluginHost host);
    string ClassName { get; }
    string Location { get; }
  }

  public class PluginInfo : IPluginInfo {
    public string ClassName { get; private set; }
    public string Location { get; private set; }

    public valrodexPlugin2.IPlugin CreateInstance(valrodexPlugin2.IPluginHost host) {
      // CreateInstance needs a public parameterless constructor. If the name no longer resolves to
      // a type, it gives null, and the host assignment then throws.
      var plugin = (valrodexPlugin2.IPlugin)Assembly.LoadFrom(Location).CreateInstance(ClassName);
      plugin.host = host;
      return plugin;
    }

    /// <summary>フォルダーの*.dllにあるIPluginの型</summary>
    public static IPluginInfo[] FindPlugins(string folder) {
      // A missing folder yields an empty array rather than an exception.
      if (!Directory.Exists(folder)) return new IPluginInfo[0];
      return Directory.GetFiles(folder, "*.dll")
        .SelectMany(dll => ExportedTypes(dll)
          .Where(t => t.IsClass && !t.IsAbstract && typeof(valrodexPlugin2.IPlugin).IsAssignableFrom(t))
          .Select(t => new PluginInfo { ClassName = t.FullName, Location = dll }))
        .ToArray();
    }

    /// <summary>読めないDLL(.NETのアセンブリでないもの)は飛ばす</summary>
    static Type[] ExportedTypes(string dll) {
      // Only BadImageFormatException is caught, so any other load error propagates out of
      // FindPlugins.
      try { return Assembly.LoadFrom(dll).GetExportedTypes(); }
      catch (BadImageFormatException) { return new Type[0]; }
    }
  }
}

namespace nicoView2.sub {
  public class ToggleSwitchEventArgs : EventArgs { public bool newValue; }
  public class NotifyMessageEventArgs : EventArgs { }
  public delegate void ToggleChangeEventHandler(object sender, ToggleSwitchEventArgs e);
  public delegate void SendRegistHandleEventHandler(object sender, NotifyMessageEventArgs e);
  public delegate void Send1GetNotifyEventHandler(object sender, valrodexPlugin2.ReceiveChatEventArgs e);
}
