using System.Windows.Forms;
using GardaTra.Controls;
using GardaTra.Logic;

namespace GardaTra.UI
{
  /// <summary>
  /// Dialog for the texts of the header (left, middle, right) with their placeholders.
  /// </summary>
  public partial class Header : Form
  {
    public UsrCtrlHeaderFooter UsrCtrlHeader { get { return usrCtrlHeader; } }

    /// <summary>
    /// The options typed in the dialog.
    /// </summary>
    public HeaderFooterOptions HeaderOptions { get { return usrCtrlHeader.HeaderFooterOptions; } }

    public Header()
    {
      InitializeComponent();
    }
  }
}
