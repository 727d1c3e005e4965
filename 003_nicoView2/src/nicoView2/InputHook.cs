using System;
using System.Windows.Forms;

// KeyboardHook / MouseHook: Windows' global low-level hooks (SetWindowsHookEx) don't exist here.
// These are in-application hooks (an IMessageFilter): they see the keyboard and mouse input that
// reaches this program's windows.
namespace nicoView2 {

    public class KeyEventArg : EventArgs {
    }

    public class MouseEventArg : EventArgs {
    }

    public class KeyboardHook : IMessageFilter {
        public delegate void KeyEventHandler(object sender, KeyEventArg e);
        public event KeyEventHandler KeyDownEvent;
        public event KeyEventHandler KeyUpEvent;

        public void Hook() {
            Application.AddMessageFilter(this);
        }

        public void UnHook() {
            Application.RemoveMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m) {
            if (m.Msg == 0x0100 || m.Msg == 0x0104) { // WM_KEYDOWN, WM_SYSKEYDOWN
                KeyDownEvent?.Invoke(this, new KeyEventArg());
            }
            else if (m.Msg == 0x0101 || m.Msg == 0x0105) { // WM_KEYUP, WM_SYSKEYUP
                KeyUpEvent?.Invoke(this, new KeyEventArg());
            }
            return false;
        }
    }

    public class MouseHook : IMessageFilter {
        public delegate void MouseEventHandler(object sender, MouseEventArg e);
        public event MouseEventHandler MouseMoveEvent;

        public void Hook() {
            Application.AddMessageFilter(this);
        }

        public void UnHook() {
            Application.RemoveMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m) {
            if (m.Msg == 0x0200) { // WM_MOUSEMOVE
                MouseMoveEvent?.Invoke(this, new MouseEventArg());
            }
            return false;
        }
    }
}
