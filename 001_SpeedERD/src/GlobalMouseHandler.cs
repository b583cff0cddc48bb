/*
 * Watches the messages the application dispatches and republishes mouse moves and left-button
 * presses and releases as static events that every instance shares. It raises a move event only
 * when the cursor position has changed. Each message is then passed on unchanged, so the filter
 * only observes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SpeedERD
{
    public class GlobalMouseHandler : IMessageFilter
    {
        const int WM_MOUSEMOVE = 0x0200;
        const int WM_LBUTTONUP = 0x0202;
        const int WM_LBUTTONDOWN = 0x0201;

        /// <summary>
        /// Starts at (0,0), so the first move event comes once the cursor sits anywhere other than
        /// the origin.
        /// </summary>
        private Point lastPosition;

        /// <summary>
        /// Each event starts with an empty delegate, so it can be raised without a null check even
        /// when nothing is subscribed.
        /// </summary>
        public static event EventHandler<MouseEventArgs> MouseMovedEvent = delegate { };
        public static event EventHandler<MouseEventArgs> MouseUpEvent = delegate { };
        public static event EventHandler<MouseEventArgs> MouseDownEvent = delegate { };

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_MOUSEMOVE)
            {
                // Control.MousePosition gives screen coordinates, not coordinates relative to the
                // control that got the message.
                Point position = Control.MousePosition;
                if (lastPosition != position)
                {
                    lastPosition = position;

                    MouseMovedEvent(this, new MouseEventArgs(
                        MouseButtons.None, 0, position.X, position.Y, 0));
                }
            }

            if (m.Msg == WM_LBUTTONUP)
            {
                MouseUpEvent(this, new MouseEventArgs(
                MouseButtons.None, 0, 0, 0, 0));
            }

            if (m.Msg == WM_LBUTTONDOWN)
            {
                Point position = Control.MousePosition;

                MouseDownEvent(this, new MouseEventArgs(
                    MouseButtons.None, 0, position.X, position.Y, 0));
            }


            // Returning false lets every message go on to its target control.
            return false;
        }
    }

}
