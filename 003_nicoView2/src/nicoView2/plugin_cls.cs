using GartaRex;
using nicoView2.cls;


namespace nicoView2 {
  /// <summary>
  /// The plugin loader holds one entry per found plugin. ClassName and Location identify the type
  /// and its assembly, and CreateInstance builds the plugin against the given host.
  /// </summary>
  public interface IPluginInfo {
    valrodexPlugin2.IPlugin CreateInstance(valrodexPlugin2.IPluginHost host);
    string ClassName { get; }
    string Location { get; }
  }
}

namespace nicoView2.sub {
  public delegate void ToggleChangeEventHandler(object sender, ToggleSwitchEventArgs e);
  public delegate void SendRegistHandleEventHandler(object sender, NotifyMessageEventArgs e);
  /// <summary>
  /// This forwards a chat received from the plugin API to subscribers.
  /// </summary>
  public delegate void Send1GetNotifyEventHandler(object sender, valrodexPlugin2.ReceiveChatEventArgs e);
}
