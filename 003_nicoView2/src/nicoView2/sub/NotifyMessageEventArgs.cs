using System;

namespace nicoView2.sub
{
    public class NotifyMessageEventArgs : EventArgs
    {
    }
}
