using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using InformationManagerWin;
using MarkdownEditLogic;

namespace MarkdownEdit
{
    static class Program
    {
        /// <summary>
        /// The start: settings, the language on the first start, the templates, then the main window.
        /// A file named on the command line is opened by MainForm_Load.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            AppSettings.Load();
            if (AppSettings.Lang == Consts.LANG_UNDEF)
            {
                using (var dlg = new LanguageSelectionDlg())
                {
                    dlg.ShowDialog();
                    AppSettings.Lang = dlg.SelectedLang;
                }
                AppSettings.Save();
            }
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(AppSettings.Lang);

            TemplateLogic.CopyTemplates(false);

            Application.Run(CreateMainForm());
        }

        /// <summary>
        /// The main window with the saved window size and splitter position.
        /// </summary>
        private static MainForm CreateMainForm()
        {
            var form = new MainForm();
            form.Width = AppSettings.WindowWidth;
            form.Height = AppSettings.WindowHeight;
            form.splitContainer.SplitterDistance = UILogic.CalcSplitterDistance(form.Width, AppSettings.Splitter);
            return form;
        }
    }
}
