using GardaTra.Logic;

namespace GardaTra.UI
{
  /// <summary>
  /// Dialog for the texts of the footer (left, middle, right) with their placeholders: the header
  /// dialog under another title.
  /// </summary>
  public class Footer : Header
  {
    /// <summary>
    /// The options typed in the dialog.
    /// </summary>
    public HeaderFooterOptions FooterOptions { get { return HeaderOptions; } }

    public Footer()
    {
      Text = "Footer";
    }
  }
}
