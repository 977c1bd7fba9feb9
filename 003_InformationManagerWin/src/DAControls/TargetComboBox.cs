using System.Windows.Forms;

namespace DAControls.Web
{
    /// <summary>
    /// The targets of an HTML link: _blank, _self, _parent, _top.
    /// </summary>
    public class TargetComboBox : ComboBox
    {
        public TargetComboBox()
        {
            Items.AddRange(new object[] { "_blank", "_self", "_parent", "_top" });
        }
    }
}
