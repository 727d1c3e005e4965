/*
 * Delegate signature for handlers that receive a sender and an infoClickEventArgs.
 */
using System.Windows.Forms;

namespace nicoView2.cls {
  public delegate void infoClickEventHandler(object sender, infoClickEventArgs e);
}
