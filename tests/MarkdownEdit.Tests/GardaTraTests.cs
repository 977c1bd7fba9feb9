/*
 * Tests the page-settings control, its header and footer dialogs, the left-border dialog and the
 * PDF view, each inside Ui.Run. It also renders letters and invoices to PDF files and checks the
 * text extracted from them. Dialog tests register a callback with Ui.WhenShown before clicking the
 * button that opens the dialog, so the callback can fill fields and set DialogResult. Every PDF is
 * written through CreateAndIgnoreViewer and read back with TestEnv.PdfText. NewInvoice builds one
 * invoice shape with a chosen number of articles, giving the one-page, many-page and table-less
 * cases.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GardaTra.Controls;
using GardaTra.Logic;
using GardaTra.Logic.Letter;
using GardaTra.Logic.Letter.Invoice;
using GardaTra.UI;
using Xunit;

namespace MarkdownEdit.Tests
{
    /// <summary>
    /// GardaTra (001): its page-settings controls and dialogs, letters and invoices.
    /// </summary>
    public class GardaTraTests
    {
        /// <summary>
        /// Letters save the PDF, then open it with the system's viewer, which Mono refuses for a file
        /// that is not executable.
        /// </summary>
        private static void CreateAndIgnoreViewer(Letter letter, string file)
        {
            // The PDF is written before the viewer is started, so the file exists even when this
            // exception is caught. Any other exception still fails the test.
            try
            {
                letter.CreatePDFFile(file);
            }
            catch (System.ComponentModel.Win32Exception)
            {
            }
        }

        [Fact]
        public void PageSettingsTakeTheHeaderTypedInTheHeaderDialog()
        {
            Ui.Run(() =>
            {
                using (var form = new Form())
                {
                    var settings = new UsrCtrlPageSettings();
                    form.Controls.Add(settings);
                    form.Show();
                    // The header is assigned after Show; the dialog must open showing this text,
                    // as the first check inside the callback confirms.
                    settings.Header = new HeaderFooterOptions { TextLeft = "old" };

                    // The callback is registered first because the dialog opens inside the button
                    // click. Returning OK copies the typed texts back into settings.Header.
                    Ui.WhenShown<Header>(dialog =>
                    {
                        Assert.Equal("old", dialog.UsrCtrlHeader.LeftText.Text);
                        dialog.UsrCtrlHeader.LeftText.Text = "Chapter [page]";
                        dialog.UsrCtrlHeader.RightText.Text = "[date]";
                        dialog.DialogResult = DialogResult.OK;
                    });
                    Ui.Find<Button>(settings, "btnHeader").PerformClick();

                    Assert.Equal("Chapter [page]", settings.Header.TextLeft);
                    Assert.Equal("[date]", settings.Header.TextRight);

                    // Cancel must discard the typed text. The ?? "" lets TextMiddle be either null
                    // or empty. The footer dialog also exposes its fields through UsrCtrlHeader.
                    Ui.WhenShown<Footer>(dialog =>
                    {
                        dialog.UsrCtrlHeader.MiddleText.Text = "typed";
                        dialog.DialogResult = DialogResult.Cancel;
                    });
                    Ui.Find<Button>(settings, "btnFooter").PerformClick();
                    Assert.Equal("", settings.Footer.TextMiddle ?? "");
                }
            });
        }

        [Fact]
        public void PlaceholderButtonsInsertTheirTokensAtTheCaret()
        {
            Ui.Run(() =>
            {
                using (var form = new Form())
                {
                    var control = new UsrCtrlHeaderFooter();
                    form.Controls.Add(control);
                    form.Show();
                    control.MiddleText.Text = "abcdef";
                    control.MiddleText.Focus();
                    // Selects "cd". The token replaces the selection: "ab" + "[pages]" + "ef",
                    // with the caret after the token at 2 + 7 = 9.
                    control.MiddleText.Select(2, 2);

                    var toolStrip = Ui.Field<ToolStrip>(control, "toolStrip1");
                    toolStrip.Items["toolBtnPages"].PerformClick();
                    Assert.Equal("ab[pages]ef", control.MiddleText.Text);
                    Assert.Equal(9, control.MiddleText.SelectionStart);

                    // The caret is at the end with nothing selected, so the author token is
                    // appended. The check reads it back through HeaderFooterOptions rather than
                    // the text box.
                    control.MiddleText.Select(control.MiddleText.TextLength, 0);
                    toolStrip.Items["toolBtnAuthor"].PerformClick();
                    Assert.Equal("ab[pages]ef[author]", control.HeaderFooterOptions.TextMiddle);
                }
            });
        }

        [Fact]
        public void LeftBorderDialogKeepsItsOptions()
        {
            Ui.Run(() =>
            {
                using (var dialog = new LeftBorder())
                {
                    dialog.Show();
                    // The options are set after Show, so reading them back covers the case where
                    // the dialog's controls already exist.
                    dialog.LeftBorderOptions = new LeftBorderOptions { Text = "Draft", PrintPuncherMark = true, PrintFoldMarks = DINType.A4TypeB };
                    var options = dialog.LeftBorderOptions;
                    Assert.Equal("Draft", options.Text);
                    Assert.True(options.PrintPuncherMark);
                    Assert.Equal(DINType.A4TypeB, options.PrintFoldMarks);
                }
                // PDFView is only shown and disposed; the test passes as long as that does not
                // throw.
                using (var view = new PDFView())
                {
                    view.Show();
                }
            });
        }

        /// <summary>
        /// Addresses differ only in the company name, which is the text the PDF checks look for.
        /// </summary>
        private static Address Company(string name)
        {
            return new Address { Company = name, Street = "Main Street", StreetNo = "1", PostalCode = "12345", City = "Town", Country = "Land" };
        }

        [Fact]
        public void LetterBecomesPdfWithItsTexts()
        {
            // The constructor takes the sender first, then the receiver.
            var letter = new Letter(Company("Sender Ltd"), Company("Receiver Inc"));
            letter.Subject = "Offer";
            letter.Salutation = "Dear Sir,";
            letter.Content = "Thank you for your order.";
            string file = Path.Combine(TestEnv.NewFolder(), "letter.pdf");
            CreateAndIgnoreViewer(letter, file);

            string text = TestEnv.PdfText(file);
            Assert.Contains("Receiver Inc", text);
            Assert.Contains("Offer", text);
            Assert.Contains("Thank you for your order.", text);

            // Under a culture with a decimal comma the positions are the same.
            string german = Path.Combine(TestEnv.NewFolder(), "letter.pdf");
            TestEnv.InGerman(() => CreateAndIgnoreViewer(letter, german));
            // The whole extracted text must match the default-culture file, not merely contain the
            // same words.
            Assert.Equal(text, TestEnv.PdfText(german));
        }

        /// <summary>
        /// Every invoice has two columns, Name and TotalPrice. Article i costs "i.00". The totals
        /// are fixed strings, not computed from the articles; for 3 articles, 1 + 2 + 3 gives the
        /// 6.00 subtotal, plus 1.14 tax for 7.14.
        /// </summary>
        private static Invoice NewInvoice(int articles)
        {
            var invoice = new Invoice { Sender = Company("Sender Ltd"), Receiver = Company("Receiver Inc"), Subject = "Invoice", InvoiceNo = "R-42" };
            invoice.AddArticleColumn(ArticleProperties.Name, "Article");
            invoice.AddArticleColumn(ArticleProperties.TotalPrice, "Price");
            for (int i = 1; i <= articles; i++)
            {
                invoice.AddArticle(new Article { Name = "Item" + i, TotalPrice = i + ".00" });
            }
            invoice.SubTotal = new TextValuePair("Subtotal", "6.00");
            invoice.Tax = new TextValuePair("Tax", "1.14");
            invoice.Total = new TextValuePair("Total", "7.14");
            return invoice;
        }

        [Fact]
        public void InvoiceBecomesPdfWithArticlesAndTotalsOnAsManyPagesAsNeeded()
        {
            string file = Path.Combine(TestEnv.NewFolder(), "invoice.pdf");
            CreateAndIgnoreViewer(NewInvoice(3), file);
            string text = TestEnv.PdfText(file);
            Assert.Contains("Item3", text);
            Assert.Contains("7.14", text);
            Assert.Contains("Subtotal", text);

            string longFile = Path.Combine(TestEnv.NewFolder(), "long.pdf");
            // Eighty rows cannot fit one page. PdfSharp's page count must exceed one, and the last
            // article must still appear.
            CreateAndIgnoreViewer(NewInvoice(80), longFile);
            Assert.True(PdfSharp.Pdf.IO.PdfReader.Open(longFile, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).PageCount > 1);
            Assert.Contains("Item80", TestEnv.PdfText(longFile));

            // Without a table the totals still go where it would be.
            var plain = NewInvoice(0);
            // With no articles and no columns there is no table at all, yet the totals must still
            // be printed.
            plain.ArticleColumns.Clear();
            string plainFile = Path.Combine(TestEnv.NewFolder(), "plain.pdf");
            CreateAndIgnoreViewer(plain, plainFile);
            Assert.Contains("7.14", TestEnv.PdfText(plainFile));
        }

        [Fact]
        public void InvoiceDdlNamesTheReceiverAndNumber()
        {
            // Only checks that Ddl contains the receiver's company and the invoice number.
            string ddl = NewInvoice(3).Ddl;
            Assert.Contains("Receiver Inc", ddl);
            Assert.Contains("R-42", ddl);
        }
    }
}
