using System;
using System.Windows.Forms;

namespace GardaTra.UI
{
  /// <summary>
  /// Shows a PDF file in a web browser control.
  /// </summary>
  public partial class PDFView : Form
  {
    private string _file;

    /// <summary>
    /// The PDF file shown.
    /// </summary>
    public string File
    {
      get { return _file; }
      set
      {
        _file = value;
        webBrowser.Navigate(new Uri(System.IO.Path.GetFullPath(value)));
      }
    }

    public PDFView()
    {
      InitializeComponent();
    }
  }
}
