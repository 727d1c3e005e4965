using System.Windows.Forms;

namespace nicoView2.sub
{
    /// <summary>
    /// The "？" help link of a screen; ContentTitle names the help page of that screen.
    /// </summary>
    public class WikiLinkLabel : LinkLabel
    {
        public string ContentTitle { get; set; }
    }
}
