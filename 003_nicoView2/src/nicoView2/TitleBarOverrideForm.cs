using System.Drawing;
using System.Windows.Forms;

namespace nicoView2
{
    /// <summary>
    /// Keeps the title-bar border colour and style chosen for a form. Under Mono the window manager
    /// draws the title bar, so the values are only held.
    /// </summary>
    public class TitleBarOverrideForm
    {
        public TitleBarOverrideForm(Form owner)
        {
        }

        public Color BorderColor { get; set; }
        public bool newStyle { get; set; }
    }
}
