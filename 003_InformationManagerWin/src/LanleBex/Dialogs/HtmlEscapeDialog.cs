using System.Windows.Forms;

namespace LanleBex.Dialogs
{
    /// <summary>
    /// Takes HTML code that the user pastes; Result is that code as typed.
    /// </summary>
    public partial class HtmlEscapeDialog : Form
    {
        public string Result
        {
            get { return textHtml.Text; }
        }

        public HtmlEscapeDialog()
        {
            InitializeComponent();
        }
    }
}
