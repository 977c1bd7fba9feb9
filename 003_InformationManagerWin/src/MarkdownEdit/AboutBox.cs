/*
 * Fills the about window with the title from KeyLogic, used both as the caption and in the large
 * label, and with the version from Consts.
 */
using System;
using System.Windows.Forms;
using MarkdownEditLogic;

namespace MarkdownEdit
{
    /// <summary>
    /// Shows the program's title and version.
    /// </summary>
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            Text = KeyLogic.GetInstance().GetTitle();
            labelTitle.Text = KeyLogic.GetInstance().GetTitle();
            labelVersion.Text = "Version " + Consts.VERSION;
        }
    }
}
