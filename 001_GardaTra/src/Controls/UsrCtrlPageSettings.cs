/*
 * Holds page settings: margin spinners, document-info text boxes, and header, footer and
 * left-border options that are edited in modal dialogs. The option objects are created in the
 * constructor and replaced only when a dialog closes with OK. Document info is synced lazily:
 * reading DocInfo copies the text boxes into the stored Info, and assigning DocInfo writes its
 * values into the boxes.
 */
using System;
using System.Windows.Forms;

using GardaTra.Logic;

namespace GardaTra.Controls
{
  public partial class UsrCtrlPageSettings : UserControl
  {
    private HeaderFooterOptions _header;
    private HeaderFooterOptions _footer;
    private LeftBorderOptions _leftBorderOptions;
    private Info _docInfo;

    public TextBox TextDocTitle { get { return textDocTitle; } }
    public TextBox TextDocAuthor { get { return textDocAuthor; } }
    public TextBox TextDocCreator { get { return textDocCreator; } }
    public TextBox TextDocSubject { get { return textDocSubject; } }
    public TextBox TextDocKeywords { get { return textDocKeywords; } }

    public NumericUpDown NumericTop { get { return numericTop; } }
    public NumericUpDown NumericBottom { get { return numericBottom; } }
    public NumericUpDown NumericLeft { get { return numericLeft; } }
    public NumericUpDown NumericRight { get { return numericRight; } }

    public HeaderFooterOptions Header { get { return _header; } set { _header = value; } }
    public HeaderFooterOptions Footer { get { return _footer; } set { _footer = value; } }
    public LeftBorderOptions LeftBorderOptions { get { return _leftBorderOptions; } set { _leftBorderOptions = value; } }

    /// <summary>
    /// Each read overwrites the five fields of the stored Info with the current text box contents.
    /// Callers get that same instance back, not a snapshot. Assigning null clears the boxes, and
    /// the next read creates a new Info.
    /// </summary>
    public Info DocInfo { get { CreateDocInfos(); return _docInfo; } set { _docInfo = value; SetDocInfos(); } }


    public UsrCtrlPageSettings()
    {
      this.InitializeComponent();

      _header = new HeaderFooterOptions();
      _footer = new HeaderFooterOptions();
      _leftBorderOptions = new LeftBorderOptions();
      _docInfo = new Info();
    }

    private void btnHeader_Click(object sender, EventArgs e)
    {
      // The dialog is prefilled only with the three stored texts. On OK the field is replaced by
      // the dialog's options object; any other result keeps the old one.
      UI.Header hf = new UI.Header();
      hf.UsrCtrlHeader.LeftText.Text = _header.TextLeft;
      hf.UsrCtrlHeader.MiddleText.Text = _header.TextMiddle;
      hf.UsrCtrlHeader.RightText.Text = _header.TextRight;
      if (hf.ShowDialog(this) == DialogResult.OK)
      {
        _header = hf.HeaderOptions;
      }
      // ShowDialog does not dispose the form, so it is released here after its result has been
      // read.
      hf.Dispose();
    }

    private void btnFooter_Click(object sender, EventArgs e)
    {
      UI.Footer hf = new UI.Footer();
      hf.UsrCtrlHeader.LeftText.Text = _footer.TextLeft;
      hf.UsrCtrlHeader.MiddleText.Text = _footer.TextMiddle;
      hf.UsrCtrlHeader.RightText.Text = _footer.TextRight;
      if (hf.ShowDialog(this) == DialogResult.OK)
      {
        _footer = hf.FooterOptions;
      }
      hf.Dispose();
    }

    private void btnLeftBorderOptions_Click(object sender, EventArgs e)
    {
      UI.LeftBorder leftBorder = new UI.LeftBorder();
      leftBorder.LeftBorderOptions = _leftBorderOptions;
      if (leftBorder.ShowDialog(this) == DialogResult.OK)
      {
        _leftBorderOptions = leftBorder.LeftBorderOptions;
      }
      leftBorder.Dispose();
    }

    private void CreateDocInfos()
    {
      // The field can be null after DocInfo was set to null.
      if (_docInfo == null) 
      {
        _docInfo = new Info();
      }
      _docInfo.Author = textDocAuthor.Text;
      _docInfo.Creator = textDocCreator.Text;
      _docInfo.Keywords = textDocKeywords.Text;
      _docInfo.Subject = textDocSubject.Text;
      _docInfo.Title = textDocTitle.Text;
    }

    private void SetDocInfos()
    {
      if (_docInfo != null)
      {
        textDocAuthor.Text = _docInfo.Author;
        textDocCreator.Text = _docInfo.Creator;
        textDocKeywords.Text = _docInfo.Keywords;
        textDocSubject.Text = _docInfo.Subject;
        textDocTitle.Text = _docInfo.Title;
      }
      else
      {
        // Clearing the boxes keeps earlier values from reappearing on the next read of DocInfo.
        textDocAuthor.Text = "";
        textDocCreator.Text = "";
        textDocKeywords.Text = "";
        textDocSubject.Text = "";
        textDocTitle.Text = "";
      }
    }
  }
}
