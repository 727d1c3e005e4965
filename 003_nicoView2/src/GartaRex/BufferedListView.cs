/*
 * Forces double buffering on a ListView to reduce redraw flicker.
 */
using System.Windows.Forms;

namespace GartaRex
{
    public class BufferedListView : ListView
    {
        protected override bool DoubleBuffered {
            get { return true; }
            set {}
        }
    }
}
