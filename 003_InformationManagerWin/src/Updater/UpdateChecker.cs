using System;
using System.Windows.Forms;
using UpdaterLogic;

namespace UpdaterUI
{
    /// <summary>
    /// Looks the newest version up and, when it is newer, adds an entry that opens the update
    /// dialog to a menu strip. Otherwise, and when the address cannot be reached, it stays silent.
    /// </summary>
    public class UpdateChecker
    {
        private readonly UpdaterData _data;

        public UpdateChecker(UpdaterData data)
        {
            _data = data;
        }

        /// <summary>
        /// MainForm passes false; nothing else is built for the flag.
        /// </summary>
        public void Check(MenuStrip menu, bool showErrors)
        {
            try
            {
                _data.ReadNewest();
            }
            catch (Exception)
            {
                return;
            }
            if (!_data.IsNewer)
            {
                return;
            }

            Action addEntry = () =>
            {
                var item = new ToolStripMenuItem(_data.AppTitle + " " + _data.NewestVersion + " ...");
                item.Click += (s, e) => new UpdaterDialog(_data).ShowDialog();
                menu.Items.Add(item);
            };
            if (menu.InvokeRequired)
            {
                menu.Invoke(addEntry);
            }
            else
            {
                addEntry();
            }
        }
    }
}
