using System;
using System.Reflection;
using System.Windows.Forms;

namespace LanleBex
{
    /// <summary>
    /// Drawing helpers for controls.
    /// </summary>
    public static class ControlExtensions
    {
        private const int WM_SETREDRAW = 0x000B;

        /// <summary>
        /// Turns on double buffering, which the control keeps protected.
        /// </summary>
        public static void SetDoubleBuffered(this Control control)
        {
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, true, null);
        }

        /// <summary>
        /// Stops the control from drawing until ResumeDrawing.
        /// </summary>
        public static void SuspendDrawing(this Control control)
        {
            SetRedraw(control, false);
        }

        /// <summary>
        /// Lets the control draw again and repaints it.
        /// </summary>
        public static void ResumeDrawing(this Control control)
        {
            SetRedraw(control, true);
            control.Refresh();
        }

        private static void SetRedraw(Control control, bool redraw)
        {
            var message = Message.Create(control.Handle, WM_SETREDRAW, new IntPtr(redraw ? 1 : 0), IntPtr.Zero);
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { message });
        }
    }
}
