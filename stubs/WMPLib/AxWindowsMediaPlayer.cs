// Stand-in for the Windows Media Player ActiveX control (AxWMPLib/WMPLib from wmp.dll), which Mono
// cannot host. It renders nothing: setting URL "plays" it by advancing Ctlcontrols.currentPosition
// with the clock, so the comments shown beside it keep time.
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace WMPLib
{
    public enum WMPPlayState { wmppsUndefined = 0, wmppsStopped = 1, wmppsPaused = 2, wmppsPlaying = 3 }

    public interface IWMPControls
    {
        double currentPosition { get; set; }
    }
}

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private readonly Controls controls = new Controls();
        private string url;

        public AxHost.State OcxState { get; set; }

        public string URL
        {
            get { return url; }
            set { url = value; controls.currentPosition = 0; }
        }

        public WMPLib.WMPPlayState playState
        {
            get { return string.IsNullOrEmpty(url) ? WMPLib.WMPPlayState.wmppsUndefined : WMPLib.WMPPlayState.wmppsPlaying; }
        }

        public WMPLib.IWMPControls Ctlcontrols { get { return controls; } }

        public void BeginInit() { }
        public void EndInit() { }

        private class Controls : WMPLib.IWMPControls
        {
            private readonly Stopwatch clock = new Stopwatch();
            private double start;

            public double currentPosition
            {
                get { return start + clock.Elapsed.TotalSeconds; }
                set { start = value; clock.Restart(); }
            }
        }
    }
}
