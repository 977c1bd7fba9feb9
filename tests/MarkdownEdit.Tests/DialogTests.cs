using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DAControls.Dialogs;
using DALogic.FileLogic;
using GardaTra.Controls;
using InformationManagerWin;
using InformationManagerWin.controls;
using InformationManagerWin.EditorDialogs;
using MarkdownEdit;
using MarkdownEditLogic;
using MarkdownEditLogic.Macro;
using MarkdownEditLogic.Table;
using Xunit;

namespace MarkdownEdit.Tests
{
    /// <summary>
    /// The program's dialogs (003) and the maker's WinForms helpers they use.
    /// </summary>
    [Collection("settings")]
    public class DialogTests
    {
        public DialogTests()
        {
            TemplateLogic.CopyTemplates(true);
            AppSettings.Load();
            AppSettings.Reset = false;
        }

        [Fact]
        public void TableDialogBuildsATableAndEditsAParsedOne()
        {
            Ui.Run(() =>
            {
                using (var dialog = new TableDialog())
                {
                    dialog.TableModel = new TableParser().ParseTable("| a | b |\n|---|---|\n| 1 | 2 |");
                    dialog.Show();
                    var grid = Ui.Find<DataGridView>(dialog, "gridContent");
                    Assert.Equal("b", grid.Rows[0].Cells[1].Value);
                    grid.Rows[1].Cells[0].Value = "x";
                    Ui.Find<NumericUpDown>(dialog, "edtCols").Value = 3;
                    Assert.Equal(3, grid.Columns.Count);
                    Ui.Find<Button>(dialog, "btnOK").PerformClick();

                    Assert.Equal("x", dialog.TableModel.Model[1, 0]);
                    string table = new TableGenerator(dialog.TableModel).GenerateTable();
                    Assert.Equal(3, new TableParser().ParseTable(table).Cols);
                }
                // Cells edited before a row or a column is deleted keep their text.
                using (var dialog = new TableDialog())
                {
                    dialog.TableModel = new TableParser().ParseTable("| a | b |\n|---|---|\n| 1 | 2 |");
                    dialog.Show();
                    var grid = Ui.Find<DataGridView>(dialog, "gridContent");
                    grid.Rows[0].Cells[1].Value = "y";
                    grid.CurrentCell = grid.Rows[1].Cells[0];
                    Ui.Field<ToolStripMenuItem>(dialog, "deleteRowToolStripMenuItem").PerformClick();
                    Assert.Equal("y", grid.Rows[0].Cells[1].Value);
                    grid.Rows[0].Cells[1].Value = "z";
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    Ui.Field<ToolStripMenuItem>(dialog, "deleteColumnToolStripMenuItem").PerformClick();
                    Assert.Equal("z", grid.Rows[0].Cells[0].Value);
                }
            });
        }

        [Fact]
        public void LinkDialogValuesBecomeMarkdownOrHtmlLinks()
        {
            Ui.Run(() =>
            {
                using (var dialog = new LinkDialog())
                {
                    dialog.Show();
                    Ui.Find<ComboBox>(dialog, "textUrl").Text = "http://x.org";
                    Ui.Find<TextBox>(dialog, "textTitle").Text = "X";
                    Ui.Find<Button>(dialog, "buttonOK").PerformClick();
                    Assert.Equal("[text](http://x.org \"X\")", MarkdownEditorHelper.GenerateLink("text", dialog.Link, dialog.Title, dialog.Blank, dialog.Rel, dialog.HtmlLink));
                }
                using (var dialog = new LinkDialog())
                {
                    dialog.Show();
                    Ui.Find<ComboBox>(dialog, "textUrl").Text = "http://x.org";
                    Ui.Find<CheckBox>(dialog, "chkBlank").Checked = true;
                    Ui.Find<Button>(dialog, "buttonOK").PerformClick();
                    Assert.True(dialog.HtmlLink);
                    Assert.Equal("<a href=\"http://x.org\" target=\"_blank\">text</a>", MarkdownEditorHelper.GenerateLink("text", dialog.Link, dialog.Title, dialog.Blank, dialog.Rel, dialog.HtmlLink));
                }
            });
        }

        /// <summary>
        /// Mono's clipboard hands back no images, so the dialog is run in its edit mode, on an image
        /// of the document's folder.
        /// </summary>
        [Fact]
        public void InsertImageDialogResizesAndSavesTheImage()
        {
            string folder = TestEnv.NewFolder();
            string file = Path.Combine(folder, "1.png");
            using (var bitmap = new Bitmap(40, 20))
            {
                bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            Ui.Run(() =>
            {
                using (var dialog = new InsertImageDialog(new EditorLogic(), true) { FileName = file })
                {
                    dialog.Show();
                    // A height whose width would pass the maximum stops the width there.
                    Ui.Field<NumericUpDown>(dialog, "editHeight").Value = 9999;
                    Assert.Equal(9999, Ui.Field<NumericUpDown>(dialog, "editWidth").Value);
                    Ui.Field<NumericUpDown>(dialog, "editWidth").Value = 20;
                    dialog.DialogResult = DialogResult.OK;
                    dialog.Close();
                    Assert.Equal(new Size(20, 10), dialog.ImageSize);
                    Assert.Equal(file, dialog.FileName);
                }
                // Pasting with no image on the clipboard inserts nothing.
                using (var dialog = new InsertImageDialog(new EditorLogic()))
                {
                    Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
                }
            });
            Assert.Equal("2", new MarkdownEditLogic.Images.ImageLogic().GetNextFileName(folder));
            using (var image = MarkdownEditLogic.Images.ImageLogic.LoadImageNoLock(file))
            {
                Assert.Equal(10, image.Height);
            }
        }

        [Fact]
        public void SearchControlFindsAndReplaces()
        {
            Ui.Run(() =>
            {
                using (var search = new SearchControl(true))
                {
                    search.SearchText = "aa";
                    search.ReplaceText = "b";
                    Assert.Equal(new List<int> { 0, 2, 6 }, search.indexesOfSearchText("aaaa, aa", StringComparison.Ordinal));
                    Assert.Equal("aab, aa", search.replace("aaaa, aa", 2).Substring(0, 7));
                    Assert.Equal("bb, b", search.replaceAll("aaaa, aa", StringComparison.Ordinal));
                    Assert.Equal("xAy", search.replaceAll("xAy", StringComparison.Ordinal));
                }
            });
        }

        [Fact]
        public void RenameDialogRenamesAndRefusesATakenName()
        {
            string folder = TestEnv.NewFolder();
            string a = Path.Combine(folder, "a.md");
            File.WriteAllText(a, "a");
            File.WriteAllText(Path.Combine(folder, "taken.md"), "t");
            Ui.Run(() =>
            {
                var files = new List<OldNewFilenames> { new OldNewFilenames { OldFilename = a } };
                using (var dialog = new RenameDialog(files))
                {
                    dialog.Show();
                    var grid = Ui.Find<DataGridView>(dialog, "gridFiles");
                    grid.Rows[0].Cells[1].Value = "taken.md";
                    Ui.Find<Button>(dialog, "buttonOK").PerformClick();
                    Assert.True(File.Exists(a));
                    Assert.NotEqual("", Ui.Find<Label>(dialog, "labelError").Text);

                    grid.Rows[0].Cells[1].Value = "b.md";
                    Ui.Find<Button>(dialog, "buttonOK").PerformClick();
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                }
            });
            Assert.False(File.Exists(a));
            Assert.Equal("a", File.ReadAllText(Path.Combine(folder, "b.md")));
        }

        [Fact]
        public void SettingsDialogSavesFontAndTemplateAndRestoresTemplate()
        {
            string shipped = TemplateLogic.GetTemplate("none");
            Ui.Run(() =>
            {
                using (var dialog = new SettingsDialog())
                {
                    dialog.Show();
                    Ui.Find<TextBox>(dialog, "textFontName").Text = "Courier";
                    Ui.Find<TabControl>(dialog, "tabControl").SelectedIndex = 1;
                    Ui.Find<ComboBox>(dialog, "comboTemplates").SelectedItem = "none";
                    var template = Ui.Find<TextBox>(dialog, "textTemplate");
                    Assert.Equal(shipped, template.Text);
                    template.Text = "<b>mine</b><!-- content -->";
                    Ui.Find<Button>(dialog, "buttonSaveTemplate").PerformClick();
                    Assert.Equal("<b>mine</b><!-- content -->", TemplateLogic.GetTemplate("none"));

                    Ui.AnswerMessageBox(DialogResult.Yes);
                    Ui.Find<Button>(dialog, "buttonRestoreTemplate").PerformClick();
                    Assert.Equal(shipped, template.Text);

                    Ui.Find<UsrCtrlPageSettings>(dialog, "pageSettings").NumericLeft.Value = 3.5m;
                    Ui.Find<Button>(dialog, "buttonOK").PerformClick();
                }
            });
            Assert.Equal(shipped, TemplateLogic.GetTemplate("none"));
            AppSettings.FontName = "";
            AppSettings.Load();
            Assert.Equal("Courier", AppSettings.FontName);
            Assert.Equal("none", AppSettings.TemplateName);
            Assert.Equal(35, AppSettings.HTMLDocument.BorderLeft);
        }

        [Fact]
        public void MacroDialogHandsBackTheChosenMacro()
        {
            Ui.Run(() =>
            {
                using (var dialog = new MacroDialog(MacroDialog.MODE.EDITOR))
                {
                    dialog.Show();
                    var list = Ui.Find<ListView>(dialog, "listMacros");
                    Assert.Equal(new MacroProcessor().Macros.Count, list.Items.Count);
                    list.Items[2].Selected = true;
                    Ui.Find<Button>(dialog, "buttonOK").PerformClick();
                    Assert.Equal("<!--center-->", dialog.SelectedMacro.GetTag());
                }
            });
        }

        [Fact]
        public void WrongKeyInNagDialogLeavesTheCopyUnregistered()
        {
            Ui.Run(() =>
            {
                using (var dialog = new NagDialog())
                {
                    dialog.Show();
                    Ui.Find<TextBox>(dialog, "textName").Text = "Someone";
                    Ui.Find<TextBox>(dialog, "textKey").Text = "1-2-3";
                    Ui.AnswerMessageBox(DialogResult.OK);
                    Ui.Find<Button>(dialog, "buttonRegister").PerformClick();
                    Assert.True(dialog.Visible);
                }
            });
            Assert.False(KeyLogic.GetInstance().IsRegistered());
        }

        [Fact]
        public void LanguageDialogHandsBackItsChoice()
        {
            Ui.Run(() =>
            {
                using (var dialog = new LanguageSelectionDlg())
                {
                    dialog.Show();
                    Ui.Handler(dialog, "pictureGerman_Click");
                    Assert.Equal("de", dialog.SelectedLang);
                }
            });
        }
    
        [Fact]
        public void FullScreenIsBorderlessAndLeavingRestoresTheWindow()
        {
            Ui.Run(() =>
            {
                using (var form = new Form { FormBorderStyle = FormBorderStyle.Sizable })
                {
                    form.Show();
                    LanleBex.ControlExtensions.SetDoubleBuffered(form);
                    LanleBex.ControlExtensions.SuspendDrawing(form);
                    LanleBex.ControlExtensions.ResumeDrawing(form);
                    LanleBex.Utilities.FullScreen.EnterFullScreenMode(form);
                    Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                    LanleBex.Utilities.FullScreen.LeaveFullScreenMode(form);
                    Assert.Equal(FormBorderStyle.Sizable, form.FormBorderStyle);
                    Assert.Equal(FormWindowState.Normal, form.WindowState);

                    var browser = new LanleBex.Web.MyWebBrowser { DownloadControlFlags = 0x1072 };
                    form.Controls.Add(browser);
                    Assert.False(browser.WebbrowserScrollToAnchor(3));
                }
            });
        }

        [Fact]
        public void PastedHtmlIsTabifiedIntoACodeBlock()
        {
            Ui.Run(() =>
            {
                using (var dialog = new LanleBex.Dialogs.HtmlEscapeDialog())
                {
                    dialog.Show();
                    Ui.Find<TextBox>(dialog, "textHtml").Text = "<p>\r\n</p>";
                    string code = CalroTro.StringUtils.Tabify(dialog.Result);
                    Assert.Equal("\t<p>" + Environment.NewLine + "\t</p>", code);
                    Assert.Contains("<pre><code>&lt;p&gt;", MarkdownGenerator.Generate(code, "", false));
                }
                using (var about = new AboutBox())
                {
                    about.Show();
                    Assert.Contains(Consts.VERSION, Ui.Find<Label>(about, "labelVersion").Text);
                }
            });
        }
    }
}
