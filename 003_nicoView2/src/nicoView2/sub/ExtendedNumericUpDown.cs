/*
 * Makes a NumericUpDown whose spin-button presses first raise an UpDown event carrying the
 * direction, so a subscriber can cancel the usual step by setting Handled. Each press builds fresh
 * arguments, so Handled starts false.
 */
using System;
using System.Windows.Forms;

namespace nicoView2.sub
{
    class ExtendedNumericUpDown : NumericUpDown
    {

        public event UpDownEventHandler UpDown;


        public delegate void UpDownEventHandler(object sender, UpDownEventArgs e);


        public class UpDownEventArgs : EventArgs
        {
            internal UpDownEventArgs(bool up)
                : base()
            {
                this.up = up;
            }


            public bool Handled
            {
                get { return handled; }
                set { handled = value; }
            }

            public bool Up
            {
                get { return up; }
            }


            private bool handled;
            private readonly bool up;
        }


        /// <summary>
        /// With no subscriber attached, e.Handled stays false and the value steps down as usual.
        /// </summary>
        public override void DownButton()
        {
            UpDownEventArgs e = new UpDownEventArgs(false);
            if (UpDown != null)
            {
                UpDown(this, e);
            }

            // This is checked after every subscriber has run, so any one of them can cancel the
            // step.
            if (!e.Handled)
            {
                base.DownButton();
            }
        }

        public override void UpButton()
        {
            UpDownEventArgs e = new UpDownEventArgs(true);
            if (UpDown != null)
            {
                UpDown(this, e);
            }

            if (!e.Handled)
            {
                base.UpButton();
            }
        }
    }
}
