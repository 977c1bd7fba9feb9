/*
 * Switches a form to a borderless maximised window and back. Each form's border style and window
 * state are remembered in the static dictionary between EnterFullScreenMode and
 * LeaveFullScreenMode.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanleBex.Utilities
{
    /// <summary>
    /// Shows a form borderless and maximised, and brings its earlier state back.
    /// </summary>
    public static class FullScreen
    {
        private static readonly Dictionary<Form, KeyValuePair<FormBorderStyle, FormWindowState>> _states = new Dictionary<Form, KeyValuePair<FormBorderStyle, FormWindowState>>();

        public static void EnterFullScreenMode(Form form)
        {
            // Only the first entry is stored, so calling enter twice still keeps the
            // pre-fullscreen style, not None and Maximized.
            if (!_states.ContainsKey(form))
            {
                _states[form] = new KeyValuePair<FormBorderStyle, FormWindowState>(form.FormBorderStyle, form.WindowState);
            }
            form.WindowState = FormWindowState.Normal;
            form.FormBorderStyle = FormBorderStyle.None;
            form.WindowState = FormWindowState.Maximized;
        }

        public static void LeaveFullScreenMode(Form form)
        {
            KeyValuePair<FormBorderStyle, FormWindowState> state;
            // A form that never entered full screen is left as is; removing its entry lets a later
            // entry save fresh state.
            if (_states.TryGetValue(form, out state))
            {
                _states.Remove(form);
                form.WindowState = FormWindowState.Normal;
                form.FormBorderStyle = state.Key;
                form.WindowState = state.Value;
            }
        }
    }
}
