using System.Windows.Forms;
using GardaTra.Controls;
using GardaTra.Logic;

namespace GardaTra.UI
{
  /// <summary>
  /// Dialog for the texts of the footer (left, middle, right) with their placeholders.
  /// </summary>
  public partial class Footer : Form
  {
    public UsrCtrlHeaderFooter UsrCtrlHeader { get { return usrCtrlHeader; } }

    /// <summary>
    /// The options typed in the dialog.
    /// </summary>
    public HeaderFooterOptions FooterOptions { get { return usrCtrlHeader.HeaderFooterOptions; } }

    public Footer()
    {
      InitializeComponent();
    }
  }
}
