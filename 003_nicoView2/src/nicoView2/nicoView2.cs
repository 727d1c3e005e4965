/*
 * Declares shared delegate signatures and small enums at namespace level. None of them contains
 * logic, so their meaning comes wholly from the code that raises, handles or switches on them.
 * Every delegate uses the sender-plus-arguments form, and several take their argument types from
 * valrodexPlugin2.
 */
using GartaRex;
using System;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Remoting;
using System.Web;
using System.Windows.Forms;

namespace nicoView2 {
  /// <summary>
  /// The four states take the numbers 0 to 3 in declaration order, so any numeric comparison
  /// depends on that order.
  /// </summary>
  public enum LoginState { NotLogin, Pending, Shared, Logined };
  public enum LoginMode { Account, BrowserSession };

  public delegate void ReceivedCommunityInfoEventHandler(object sender, valrodexPlugin2.ReceiveContentStatusEventArgs e);
  public delegate void ReceivedThreadEventHandler(object sender, ReceivedThreadEventArgs e);
  public delegate void ReceivedErrorEventHandler(object sender, ReceivedErrorEventArgs e);
  public delegate void ReceivedMessageEventHandler(object sender, ReceivedMessageEventArgs e);
  public delegate void DetectEndEventHandler(object sender, DetectEndEventArgs e);
  public delegate void DeleteCastEventHandler(object sender, DeleteCastEventArgs e);
  /// <summary>
  /// Has the same signature as ReceivedCommunityInfoEventHandler, yet the two are distinct delegate
  /// types, and a value of one cannot be assigned to the other.
  /// </summary>
  public delegate void AddCastEventHandler(object sender, valrodexPlugin2.ReceiveContentStatusEventArgs e);
  public delegate void SendChatEventHandler(object sender, SendChatEventArgs e);
  public delegate void DoubleClickUserEventHandler(object sender, DoubleClickUserEventArgs e);
  /// <summary>
  /// Carries only a plain EventArgs, so handlers learn nothing beyond the sender.
  /// </summary>
  public delegate void NotloginErrorEventHandler(object sender, EventArgs e);
  public delegate void ReceivedResultEventHandler(object sender, ReceivedResultEventArgs e);
  public delegate void AlertConfigureEventHandler(object sender, valrodexPlugin2.CommuninyInfoEventArgs e);
  public delegate void changeChatStatusEventHandler(object sender, valrodexPlugin2.ReceiveContentStatusEventArgs e);

  // ツール起動タイミングを変数化
  public enum toolStartTiming { Start, Extended, Change }
  /// <summary>
  /// None is 0, which is the default value of any NgAction field that is never set.
  /// </summary>
  public enum NgAction {None, DispNG, NoDispNG}
  public enum ChatDispLevel {all, NoDisp}
  /// <summary>
  /// The values are 0, 1 and 2 in order, so reordering the members changes their numbers.
  /// </summary>
  public enum chatType {ippan, bsp, caster}

}  // namespace nicoView2 …　end
