using System;
using System.Windows.Forms;
using GardaTra.Logic;

namespace GardaTra.UI
{
  /// <summary>
  /// Dialog for the left border: its vertical text, the puncher mark and the fold marks.
  /// </summary>
  public partial class LeftBorder : Form
  {
    /// <summary>
    /// Get builds the options from the controls; set fills the controls.
    /// </summary>
    public LeftBorderOptions LeftBorderOptions
    {
      get
      {
        var options = new LeftBorderOptions();
        options.Text = textLeftBorder.Text;
        options.PrintPuncherMark = checkPuncherMark.Checked;
        options.PrintFoldMarks = (DINType)comboFoldMarks.SelectedItem;
        return options;
      }
      set
      {
        var options = value ?? new LeftBorderOptions();
        textLeftBorder.Text = options.Text;
        checkPuncherMark.Checked = options.PrintPuncherMark;
        comboFoldMarks.SelectedItem = options.PrintFoldMarks;
      }
    }

    public LeftBorder()
    {
      InitializeComponent();
      comboFoldMarks.DataSource = Enum.GetValues(typeof(DINType));
    }
  }
}
