/*
 * Renders an invoice letter into a PDF with PdfSharp on top of the general letter content from the
 * base Letter class, and also builds a MigraDoc DDL string of the letter head. CreatePDFFile runs
 * a fixed sequence: info texts, base content, the column header row, article rows, subtotal, tax,
 * total, payment and delivery lines, sender business and bank lines, centered notes, then saving.
 * The drawing methods share the rowBottom vertical cursor, the currentPage index and the gfx
 * graphics field; each opens gfx on the current page, draws at rowBottom, moves rowBottom down and
 * disposes gfx. Column widths are set by the header step, so it must run before anything that
 * reads widths or calls CreateFont.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;

namespace GardaTra.Logic.Letter.Invoice
{
    /// <summary>
    /// Invoice-specific data plus the PDF table layout. Each TextValuePair is drawn as a label
    /// (Text) followed by its value (Value).
    /// </summary>
    public class Invoice : Letter
    {
        #region Properties
        #region Module properties
        public string InvoiceNo { get; set; }
        public string OrderNo { get; set; }
        public string InvoiceDate { get; set; }
        public string DeliveryDate { get; set; }
        public string FinanceOffice { get; set; }
        public string TaxNo { get; set; }
        /// <summary>
        /// The three amounts are drawn right-aligned under the last table column, label to the left
        /// of the value.
        /// </summary>
        public TextValuePair SubTotal { get; set; }
        public TextValuePair Total { get; set; }
        public TextValuePair Tax { get; set; }
        public TextValuePair PaymentStatus { get; set; }
        public TextValuePair PaymentDate { get; set; }
        public TextValuePair PaymentKind { get; set; }
        public TextValuePair DeliveryNote { get; set; }
        public string AdditionalNotes1 { get; set; }
        public string AdditionalNotes2 { get; set; }
        /// <summary>
        /// List order is the left-to-right column order, and the last entry is the column the
        /// amounts line up under. Apportion values are scaled in place when the table is drawn.
        /// </summary>
        public List<ArticleColumnHeader> ArticleColumns { get; set; }
        public List<Article> Articles { get; set; }
        #endregion

        /// <summary>
        /// Gets the DDL representation of the document.
        /// </summary>
        public string Ddl
        {
            // A new MigraDoc document is built and serialized on every read.
            get { return CreateInvoice(); }
        }
        #endregion

        #region Constructors
        public Invoice()
        {
            // The capacity of 10 is only an initial size; the lists grow as items are added.
            Articles = new List<Article>(10);
            ArticleColumns = new List<ArticleColumnHeader>(10);
        }
        #endregion

        #region Public methods
        public void AddArticle(Article article)
        {
            Articles.Add(article);
        }

        public void AddArticleColumn(ArticleColumnHeader articleColumn)
        {
            ArticleColumns.Add(articleColumn);
        }

        public void AddArticleColumn(ArticleProperties articleProp, string text)
        {
            // Convenience overload that wraps the property and header text in a header and appends
            // it, so it lands right of all earlier columns.
            ArticleColumnHeader articleColumn = new ArticleColumnHeader(articleProp, text);

            AddArticleColumn(articleColumn);
        }

        public override void CreatePDFFile(string file)
        {
            try
            {
                // Runs first so the six info texts are assigned before the general letter content
                // is created.
                AssignInfoTexts();
                CreateGeneralLetterContent();

                //Invoice specific Items
                DrawingArticleColumns(Composition.GetRectForSubjectPosition(DINType).Top);
                DrawingArticles();
                DrawingSubTotal();
                DrawingTax();
                DrawingTotal();
                DrawingPaymentStatus();
                DrawingPaymentDate();
                DrawingPaymentKind();
                DrawingDeliveryNote();
                // From here on the lines are independent of the table: each advances rowBottom and
                // may start a new page.
                DrawingBusinessInfos();
                DrawingBankAccountData();
                DrawingAdditionalNotes();

                DrawingToPDF();

                DrawWatermarkSharewareToPDF();
                pdfDocument.Save(file);

                // The path is handed to Process.Start only after Save has written the file.
                Process.Start(file);
            }
            catch (Exception)
            {
                // Rethrows unchanged, so errors such as the apportion range check reach the caller
                // with their original stack trace.
                throw;
            }
        }
        #endregion

        #region Private constants
        /// <summary>
        /// Vertical padding in points added to each row. It is also the gap between a label and its
        /// value, and the point size of the info and note fonts.
        /// </summary>
        private const double rowDistance = 10;
        #endregion

        #region Private members
        /// <summary>
        /// Vertical cursor in points from the top of the current page. After each drawing step it
        /// marks where the next line may start.
        /// </summary>
        private double rowBottom;
        /// <summary>
        /// Index into pdfDocument.Pages. It starts at 0 and only CreateNewPDFPageIfNeeded
        /// increments it, so page 0 must already exist when drawing starts.
        /// </summary>
        private int currentPage;
        /// <summary>
        /// Shared graphics object. Each drawing method creates it for the current page and disposes
        /// it at its end, and a page break disposes it too, so callers must recreate it after one.
        /// </summary>
        private XGraphics gfx;
        #endregion

        /// <summary>
        /// Draws the gray header row of the article table starting at top, and leaves rowBottom at
        /// the row's bottom line. It is also reused to repeat the header after a page break.
        /// </summary>
        private void DrawingArticleColumns(XUnit top)
        {
            if (ArticleColumns != null && ArticleColumns.Count > 0)
            {
                // Apportions are normalized and widths computed before CreateFont, because
                // CreateFont shrinks the font until each header text fits its column width.
                CalculateApportionOfColumns();
                CalculateWidthOfColumns();

                PdfPage page = pdfDocument.Pages[currentPage];
                gfx = XGraphics.FromPdfPage(page);

                //Fonts
                XFont boldFont = CreateFont("Verdana", 11, XFontStyleEx.Bold);

                // Description text is set 2 points smaller than the header font, unless the font
                // is already 6 points or less.
                double fontSize = (boldFont.Size > 6) ? boldFont.Size - 2 : boldFont.Size;
                XFont descriptionFont = new XFont("Verdana", fontSize, XFontStyleEx.BoldItalic);

                //Margin-Left of PDF page
                XUnit left = "25mm";

                XUnit distance = "16.92mm";
                // The header row sits 16.92mm below the given top.
                top = top + distance;

                // Line height depends on boldFont height respective of apportion between header and description
                double lineHeight = boldFont.Height;
                // With a Description column the header is two lines high, because the description
                // header is written under the Name header instead of in a column of its own.
                if (IsColumnDescription())
                { lineHeight = 2 * lineHeight; }
                // Example: a 13pt font height without description gives rowBottom = top + 13 + 10
                // + 1 = top + 24.
                rowBottom = top + lineHeight + rowDistance + 1;               //Added 1 for Bottom Line width

                XPoint start = new XPoint(left, rowBottom);

                foreach (ArticleColumnHeader column in ArticleColumns)
                {
                    //Draw only the columns, no descriptions
                    if (column.ArticleProperty != ArticleProperties.Description)
                    {
                        // The gray box covers text height plus the row padding; the text itself is
                        // inset 5 points from its top.
                        XRect rect = new XRect(left, top, column.Width, lineHeight + rowDistance);

                        gfx.DrawRectangle(XBrushes.LightGray, rect);

                        rect = new XRect(rect.Left, rect.Top + 5, column.Width, lineHeight);

                        gfx.DrawString(column.Text, boldFont, XBrushes.Black, rect, XStringFormats.TopLeft);

                        // The description header only appears when a Name column exists; otherwise
                        // it is never drawn.
                        if (IsColumnDescription() && column.ArticleProperty == ArticleProperties.Name)
                        {
                            rect = new XRect(rect.Left, rect.Top + 5 + boldFont.Height, column.Width, lineHeight);

                            // Find cannot return null here, since IsColumnDescription has just
                            // confirmed a Description column exists.
                            ArticleColumnHeader desc = ArticleColumns.Find(e => e.ArticleProperty == ArticleProperties.Description);

                            gfx.DrawString(desc.Text, descriptionFont, XBrushes.Black, rect, XStringFormats.TopLeft);
                        }

                        // Only drawn columns advance left, so the header row's bottom line ends at
                        // the sum of the non-Description column widths.
                        left += column.Width;
                    }
                }
                XPoint end = new XPoint(left, rowBottom);

                XPen pen = new XPen(XColors.Black);
                pen.Width = 0.9;
                gfx.DrawLine(pen, start, end);

                gfx.Dispose();
            }
            else
            {
                // Without columns the amounts start where the table would have started.
                rowBottom = top + (XUnit)"16.92mm";
            }
        }

        /// <summary>
        /// Draws one row per article under the header, breaking to a new page when a row would pass
        /// the bottom border. Each row's height grows by one description line height per wrapped
        /// description line.
        /// </summary>
        private void DrawingArticles()
        {
            if (Articles != null && ArticleColumns != null && Articles.Count > 0 && ArticleColumns.Count > 0)
            {
                PdfPage page = pdfDocument.Pages[currentPage];
                gfx = XGraphics.FromPdfPage(page);

                XFont normalFont = CreateFont("Verdana", 11, XFontStyleEx.Regular);

                double fontSize = (normalFont.Size > 6) ? normalFont.Size - 2 : normalFont.Size;
                XFont descriptionFont = new XFont("Verdana", fontSize, XFontStyleEx.Italic);

                int descriptionLinesCount = 0;

                //Margin-Left of PDF page
                XUnit left = "25mm";
                XUnit top = rowBottom;

                foreach (Article article in Articles)
                {
                    if (IsColumnDescription())
                    {
                        // The row's bottom must be known before drawing so the page-break check
                        // can see whether the whole row, wrapped description included, fits.
                        descriptionLinesCount = NumberOfLinesNeededForDescription(article.Description, descriptionFont);

                        // Example: a 13pt normal height, 2 description lines of 11pt and the
                        // padding give rowBottom = top + 13 + 22 + 10 + 1 = top + 46.
                        rowBottom = top + normalFont.Height + (descriptionLinesCount * descriptionFont.Height) + rowDistance + 1;
                    }
                    else
                    {
                        rowBottom = top + normalFont.Height + rowDistance + 1;
                    }

                    //Creat a new page, if needed
                    if (CreateNewPDFPageIfNeeded())
                    {
                        //New page, re-draw the column header
                        DrawingArticleColumns(rowBottom);

                        // The header call disposed its own graphics, so a fresh one is opened for
                        // the article row on the new page.
                        page = pdfDocument.Pages[currentPage];
                        gfx = XGraphics.FromPdfPage(page);

                        top = rowBottom;

                        if (IsColumnDescription())
                        {
                            descriptionLinesCount = NumberOfLinesNeededForDescription(article.Description, descriptionFont);

                            rowBottom = top + normalFont.Height + (descriptionLinesCount * descriptionFont.Height) + rowDistance + 1;
                        }
                        else
                        {
                            rowBottom = top + normalFont.Height + rowDistance + 1;
                        }
                    }

                    XPoint start = new XPoint(left, rowBottom);

                    foreach (ArticleColumnHeader column in ArticleColumns)
                    {
                        // Properties without a case here, such as Description, leave the cell
                        // empty.
                        string str = "";

                        switch (column.ArticleProperty)
                        {
                            case ArticleProperties.PositionNumber:
                                str = article.PositionNumber;
                                break;
                            case ArticleProperties.ArticleNumber:
                                str = article.ArticleNumber;
                                break;
                            case ArticleProperties.Name:
                                str = article.Name;
                                break;
                            case ArticleProperties.Amount:
                                str = article.Amount;
                                break;
                            case ArticleProperties.Unit:
                                str = article.Unit;
                                break;
                            case ArticleProperties.UnitPrice:
                                str = article.UnitPrice;
                                break;
                            case ArticleProperties.TotalPrice:
                                str = article.TotalPrice;
                                break;
                            case ArticleProperties.Tax:
                                str = article.Tax;
                                break;
                            case ArticleProperties.TaxMoney:
                                str = article.TaxMoney;
                                break;
                        }

                        // Cell text starts 5 points below the row top, matching the inset used in
                        // the header row.
                        XRect rect = new XRect(left, top + 5, column.Width, normalFont.Height);

                        gfx.DrawString(str, normalFont, XBrushes.Black, rect, XStringFormats.TopLeft);

                        // Draw Article Description if availbale and write it to the next row
                        if (IsColumnDescription() && column.ArticleProperty == ArticleProperties.Name)
                        {
                            rect = new XRect(rect.Left, rect.Top + 5 + normalFont.Height, column.Width, descriptionFont.Height);
                            // Wraps the description to the Name column width. Its line count
                            // equals NumberOfLinesNeededForDescription, so the drawn lines fill
                            // exactly the height reserved in rowBottom.
                            List<string> lines = Documents.GetTextAsLines(article.Description, column.Width, descriptionFont);

                            // Count Rows of description because the article description can be longer as its width
                            descriptionLinesCount = lines.Count;

                            foreach (string line in lines)
                            {
                                gfx.DrawString(line, descriptionFont, XBrushes.Black, rect, XStringFormats.TopLeft);

                                rect = new XRect(rect.Left, rect.Top + descriptionFont.Height, rect.Width, rect.Height);

                            }

                        }

                        left += column.Width;
                    }

                    // Rows are separated by a light gray line, and the line under the last article
                    // is black to close the table.
                    XPen pen = new XPen(XColors.LightGray);
                    pen.Width = 0.9;
                    if (article == Articles.Last())
                        pen.Color = XColors.Black;
                    XPoint end = new XPoint(left, rowBottom);

                    gfx.DrawLine(pen, start, end);

                    //Next line
                    left = "25mm";
                    // Adds the same height used for rowBottom, so top equals rowBottom and the
                    // next row starts on this row's bottom line. Without a Description column
                    // descriptionLinesCount stays 0.
                    top += normalFont.Height + (descriptionLinesCount * descriptionFont.Height) + rowDistance + 1;
                }

                gfx.Dispose();
            }
        }

        /// <summary>
        /// Draws the subtotal one line below the table, skipped only when both label and value are
        /// empty. It uses the table font shrunk by CreateFont.
        /// </summary>
        private void DrawingSubTotal()
        {
            if (!String.IsNullOrEmpty(SubTotal.Text) || !String.IsNullOrEmpty(SubTotal.Value))
            {
                CreateNewPDFPageIfNeeded();

                ArticleColumnHeader lastColumn = GetLastColumn();

                PdfPage page = pdfDocument.Pages[currentPage];
                gfx = XGraphics.FromPdfPage(page);

                XFont normalFont = CreateFont("Verdana", 11, XFontStyleEx.Regular);

                XUnit top = rowBottom;

                // BorderRight is in millimetres; invariant culture keeps the decimal point
                // parseable as an XUnit string.
                XUnit pageRight = BorderRight.ToString(CultureInfo.InvariantCulture) + "mm";
                XUnit pageWidth = "210mm";
                XUnit rightSpace = pageWidth - pageRight;

                // The value starts at the last column's left edge, measured back from the right
                // border. Example: BorderRight 20 and a 30mm last column put it at 210 − 20 − 30 =
                // 160mm.
                XUnit left = rightSpace - lastColumn.Width;

                XSize subTotalText = Documents.MeasureString(SubTotal.Text, normalFont);
                // The label ends rowDistance (10 points) left of the value, so its left edge is
                // the value's left minus the label width minus 10.
                XUnit subTotalPosLeft = left - subTotalText.Width - rowDistance;

                XRect rect = new XRect(left, top, lastColumn.Width, normalFont.Height);
                XRect rectTotalText = new XRect(subTotalPosLeft, top, subTotalText.Width, normalFont.Height);

                gfx.DrawString(SubTotal.Value, normalFont, XBrushes.Black, rect, XStringFormats.TopLeft);
                gfx.DrawString(SubTotal.Text, normalFont, XBrushes.Black, rectTotalText, XStringFormats.TopLeft);

                gfx.Dispose();

                // Advances by one line height without padding, so subtotal, tax and total stack
                // directly.
                rowBottom += normalFont.Height;
            }
        }

        /// <summary>
        /// Same layout as the subtotal, one line further down: the value is at the last column's
        /// left edge and the label to its left.
        /// </summary>
        private void DrawingTax()
        {
            if (!String.IsNullOrEmpty(Tax.Text) || !String.IsNullOrEmpty(Tax.Value))
            {
                CreateNewPDFPageIfNeeded();

                ArticleColumnHeader lastColumn = GetLastColumn();

                PdfPage page = pdfDocument.Pages[currentPage];
                gfx = XGraphics.FromPdfPage(page);

                XFont normalFont = CreateFont("Verdana", 11, XFontStyleEx.Regular);

                XUnit top = rowBottom;

                XUnit pageRight = BorderRight.ToString(CultureInfo.InvariantCulture) + "mm";
                XUnit pageWidth = "210mm";
                XUnit rightSpace = pageWidth - pageRight;

                XUnit left = rightSpace - lastColumn.Width;

                // Write the Tax Text left to the Tax
                XSize taxText = Documents.MeasureString(Tax.Text, normalFont);

                XUnit taxPosLeft = left - taxText.Width - rowDistance;

                XRect rect = new XRect(left, top, lastColumn.Width, normalFont.Height);
                XRect rectTaxText = new XRect(taxPosLeft, top, taxText.Width, normalFont.Height);

                gfx.DrawString(Tax.Value, normalFont, XBrushes.Black, rect, XStringFormats.TopLeft);

                gfx.DrawString(Tax.Text, normalFont, XBrushes.Black, rectTaxText, XStringFormats.TopLeft);

                gfx.Dispose();

                rowBottom += normalFont.Height;
            }
        }

        /// <summary>
        /// Like the subtotal but bold, with a 1-point line drawn under the value across the last
        /// column width.
        /// </summary>
        private void DrawingTotal()
        {
            if (!String.IsNullOrEmpty(Total.Text) || !String.IsNullOrEmpty(Total.Value))
            {
                CreateNewPDFPageIfNeeded();

                ArticleColumnHeader lastColumn = GetLastColumn();

                PdfPage page = pdfDocument.Pages[currentPage];
                gfx = XGraphics.FromPdfPage(page);

                XFont totalFont = CreateFont("Verdana", 11, XFontStyleEx.Bold);

                XUnit top = rowBottom;

                XUnit pageRight = BorderRight.ToString(CultureInfo.InvariantCulture) + "mm";
                XUnit pageWidth = "210mm";
                XUnit rightSpace = pageWidth - pageRight;

                XUnit left = rightSpace - lastColumn.Width;

                // Write the Total Text left to the Total
                XSize totalText = Documents.MeasureString(Total.Text, totalFont);

                XUnit totalPosLeft = left - totalText.Width - rowDistance;

                XRect rect = new XRect(left, top, lastColumn.Width, totalFont.Height);
                XRect rectTotalText = new XRect(totalPosLeft, top, totalText.Width, totalFont.Height);

                gfx.DrawString(Total.Value, totalFont, XBrushes.Black, rect, XStringFormats.TopLeft);

                gfx.DrawString(Total.Text, totalFont, XBrushes.Black, rectTotalText, XStringFormats.TopLeft);

                // rowBottom is moved before the line is drawn, so the underline sits at the bottom
                // of the total's text line.
                rowBottom += totalFont.Height;

                XPen pen = new XPen(XColors.Black);
                pen.Width = 1;

                XPoint start = new XPoint(left, rowBottom);
                XPoint end = new XPoint(left + lastColumn.Width, rowBottom);

                gfx.DrawLine(pen, start, end);

                gfx.Dispose();
            }
        }

        /// <summary>
        /// The four payment and delivery lines all go through DrawingGeneralInfos and are skipped
        /// when both label and value are empty.
        /// </summary>
        private void DrawingPaymentStatus()
        {
            DrawingGeneralInfos(PaymentStatus);
        }

        private void DrawingPaymentDate()
        {
            DrawingGeneralInfos(PaymentDate);
        }

        private void DrawingPaymentKind()
        {
            DrawingGeneralInfos(PaymentKind);
        }

        private void DrawingDeliveryNote()
        {
            DrawingGeneralInfos(DeliveryNote);
        }

        private void DrawingBusinessInfos()
        {
            // The joined string always contains the separating spaces, so it is never empty and
            // this line is always drawn, even when all sender fields are empty.
            string companyInfoStr = Sender.Company + " " + Sender.Street + " " + Sender.StreetNo + " "
                + Sender.PostalCode + " " + Sender.City;

            string executiveDirectorStr = Sender.ExecutiveDirector.Text + " " + Sender.ExecutiveDirector.Value;

            // Adds a 10-point gap above the business block.
            rowBottom += rowDistance;

            DrawingGeneralInfos(companyInfoStr);
            DrawingGeneralInfos(executiveDirectorStr);
        }

        private void DrawingBankAccountData()
        {
            BankAccount bankAccount = Sender.BankAccount;

            // Bank name and code share a line with the account number; IBAN and BIC each get a
            // line of their own.
            string bankNameStr = bankAccount.BankName.Value + " " + bankAccount.BankCode.Text + " " + bankAccount.BankCode.Value;
            string ibanStr = bankAccount.IBAN.Text + " " + bankAccount.IBAN.Value;
            string bicStr = bankAccount.BIC.Text + " " + bankAccount.BIC.Value;
            string accountNumberStr = bankAccount.AccountNumber.Text + " " + bankAccount.AccountNumber.Value;

            rowBottom += rowDistance;

            DrawingGeneralInfos(bankNameStr + " " + accountNumberStr);
            DrawingGeneralInfos(ibanStr);
            DrawingGeneralInfos(bicStr);
        }

        private void DrawingAdditionalNotes()
        {
            // Each note gets a 10-point gap above it; the gap is added even when the note is empty
            // and skipped.
            rowBottom += rowDistance;

            DrawingTextInCenter(AdditionalNotes1);

            rowBottom += rowDistance;

            DrawingTextInCenter(AdditionalNotes2);
        }

        #region Private methods
        /// <summary>
        /// Wraps the text to the width between the left and right borders and draws each line
        /// centered. A page break is checked before every line, so long notes can continue on the
        /// next page.
        /// </summary>
        private void DrawingTextInCenter(string strDraw)
        {
            if (!String.IsNullOrEmpty(strDraw))
            {
                CreateNewPDFPageIfNeeded();

                PdfPage page = pdfDocument.Pages[currentPage];
                gfx = XGraphics.FromPdfPage(page);

                // Uses the 10-point size from rowDistance, not the shrunk table font.
                XFont normalFont = new XFont("Verdana", rowDistance, XFontStyleEx.Regular);

                XUnit top = rowBottom;

                XUnit left = BorderLeft.ToString(CultureInfo.InvariantCulture) + "mm";
                XUnit pageRight = BorderRight.ToString(CultureInfo.InvariantCulture) + "mm";
                XUnit pageWidth = "210mm";
                XUnit rightSpace = pageWidth - left - pageRight;

                XRect rect = new XRect(left, top, rightSpace, normalFont.Height);

                List<String> lines = Documents.GetTextAsLines(strDraw, rightSpace, normalFont);

                foreach (string line in lines)
                {
                    if (CreateNewPDFPageIfNeeded())
                    {
                        page = pdfDocument.Pages[currentPage];
                        gfx = XGraphics.FromPdfPage(page);
                        // After a page break the line rectangle moves to the new page's rowBottom,
                        // keeping the rectangle and the cursor together.
                        rect = new XRect(rect.Left, rowBottom, rect.Width, rect.Height);
                    }

                    // Center aligns within the full-width rectangle, which centers each line
                    // between the borders.
                    gfx.DrawString(line, normalFont, XBrushes.Black, rect, XStringFormats.Center);

                    rect = new XRect(rect.Left, rect.Top + normalFont.Height, rect.Width, rect.Height);

                    rowBottom += normalFont.Height;
                }

                gfx.Dispose();
            }
        }

        /// <summary>
        /// Draws a label at the left border and its value 10 points after the measured label width,
        /// in a fixed 10-point font, then moves down one line. Skipped only when both parts are
        /// empty.
        /// </summary>
        private void DrawingGeneralInfos(TextValuePair strDraw)
        {
            if (!String.IsNullOrEmpty(strDraw.Text) || !String.IsNullOrEmpty(strDraw.Value))
            {
                CreateNewPDFPageIfNeeded();

                PdfPage page = pdfDocument.Pages[currentPage];
                gfx = XGraphics.FromPdfPage(page);

                XFont normalFont = new XFont("Verdana", rowDistance, XFontStyleEx.Regular);

                XUnit top = rowBottom;

                XUnit left = BorderLeft.ToString(CultureInfo.InvariantCulture) + "mm";

                XSize strTextLength = Documents.MeasureString(strDraw.Text, normalFont);
                XSize strValueLength = Documents.MeasureString(strDraw.Value, normalFont);

                XUnit strValueLeft = left + strTextLength.Width + rowDistance;

                XRect rectStrText = new XRect(left, top, strTextLength.Width, normalFont.Height);
                XRect rectStrValue = new XRect(strValueLeft, top, strValueLength.Width, normalFont.Height);

                gfx.DrawString(strDraw.Text, normalFont, XBrushes.Black, rectStrText, XStringFormats.TopLeft);
                gfx.DrawString(strDraw.Value, normalFont, XBrushes.Black, rectStrValue, XStringFormats.TopLeft);

                rowBottom += normalFont.Height;

                gfx.Dispose();
            }
        }

        /// <summary>
        /// Single-string form: one left-aligned line at the left border in the same 10-point font.
        /// </summary>
        private void DrawingGeneralInfos(string strDraw)
        {
            if (!string.IsNullOrEmpty(strDraw))
            {
                CreateNewPDFPageIfNeeded();

                PdfPage page = pdfDocument.Pages[currentPage];
                gfx = XGraphics.FromPdfPage(page);

                XFont normalFont = new XFont("Verdana", rowDistance, XFontStyleEx.Regular);

                XUnit top = rowBottom;

                XUnit left = BorderLeft.ToString(CultureInfo.InvariantCulture) + "mm";

                XSize strLength = Documents.MeasureString(strDraw, normalFont);

                XRect rectStr = new XRect(left, top, strLength.Width, normalFont.Height);

                gfx.DrawString(strDraw, normalFont, XBrushes.Black, rectStr, XStringFormats.TopLeft);

                rowBottom += normalFont.Height;

                gfx.Dispose();
            }
        }

        /// <summary>
        /// Makes the column shares add up to nearly 1 by growing every share by the missing
        /// fraction until less than 0.01 is missing. Throws ArgumentOutOfRangeException if they
        /// already exceed 1.
        /// </summary>
        private void CalculateApportionOfColumns()
        {
            double dApportionCumulation = ArticleColumns.Sum(e => e.Apportion);

            if (dApportionCumulation > 1)
            {
                throw new ArgumentOutOfRangeException("dApportion", "The apportion sum of all columns is greater then 1 (100%)");
            }

            double dToDistribution = 1 - dApportionCumulation;

            //Auto correct up-rounded apportion double values 
            while (dToDistribution > 0.01)
            {
                // Each share grows in proportion to itself, so relative column widths stay the
                // same. Example: 0.4 and 0.4 (gap 0.2) become 0.48 each (gap 0.04), then 0.4992
                // each (gap 0.0016), and the loop stops.
                foreach (ArticleColumnHeader column in ArticleColumns)
                {
                    column.Apportion = column.Apportion + (dToDistribution * column.Apportion);
                }

                dApportionCumulation = ArticleColumns.Sum(e => e.Apportion);

                dToDistribution = 1 - dApportionCumulation;
            }

            // A sum s becomes s(2 − s) per pass, which can't exceed 1, so this second check can
            // only be reached by floating-point excess.
            if (dApportionCumulation > 1)
            {
                throw new ArgumentOutOfRangeException("dApportion", "The apportion sum of all columns is greater then 1 (100%)");
            }
        }

        private void CalculateWidthOfColumns()
        {
            // The table spans 210mm minus a 25mm left and 20mm right margin, i.e. 165mm. Example:
            // a 0.4992 share gives about 82.4mm.
            XUnit left = "25mm";
            XUnit right = "20mm";
            XUnit distWidth = (XUnit)"210mm" - left - right;

            foreach (ArticleColumnHeader column in ArticleColumns)
            {
                column.Width = distWidth * column.Apportion;
            }
        }

        /// <summary>
        /// The column the amounts stand under: the last table column, or, without any, a total
        /// price column of its default share of the table width.
        /// </summary>
        private ArticleColumnHeader GetLastColumn()
        {
            if (ArticleColumns.Count > 0)
            {
                return ArticleColumns.Last();
            }
            ArticleColumnHeader column = new ArticleColumnHeader(ArticleProperties.TotalPrice, "");
            // Uses the same 165mm table width as CalculateWidthOfColumns. The column is not added
            // to ArticleColumns.
            column.Width = ((XUnit)"210mm" - (XUnit)"25mm" - (XUnit)"20mm") * column.Apportion;
            return column;
        }

        /// <summary>
        /// Returns the largest font, stepping down 1 point from emSize, at which every
        /// non-description header text fits its column width, with a floor of 4 points. The amount
        /// lines use it as well, so they share the table's size.
        /// </summary>
        private XFont CreateFont(string familyName = "Verdana", double emSize = 11, XFontStyleEx style = XFontStyleEx.Regular)
        {
            double size = emSize;

            XFont font = new XFont(familyName, size, style);

            // The size carries over from column to column, so a later column starts from the size
            // an earlier one needed. Example: a header too wide at 11 and 10 but fitting at 9
            // makes the result 9 or smaller. With no columns the unchanged emSize font is
            // returned.
            foreach (ArticleColumnHeader column in ArticleColumns)
            {
                // Realize the size adaption of Article-Descriptions later 
                if (column.ArticleProperty != ArticleProperties.Description)
                {
                    XSize textSize = Documents.MeasureString(column.Text, font);

                    while (textSize.Width > column.Width)
                    {
                        --size;
                        font = new XFont(familyName, size, style);
                        textSize = Documents.MeasureString(column.Text, font);
                    }
                }
            }

            if (font.Size < 4)
            {
                font = new XFont(familyName, 4, style);
            }

            return font;
        }

        /// <summary>
        /// Decides whether rows and the header reserve space for a description under the Name
        /// column.
        /// </summary>
        private bool IsColumnDescription()
        {
            return ArticleColumns.Exists(e => e.ArticleProperty == ArticleProperties.Description);
        }

        // Calculate number of rows for Description depending on the article Name column
        private int NumberOfLinesNeededForDescription(string description, XFont font)
        {
            // A Name column is needed whenever a Description column exists; otherwise Find returns
            // null and reading Width throws.
            ArticleColumnHeader namecolumn = ArticleColumns.Find(e => e.ArticleProperty == ArticleProperties.Name);

            return Documents.GetTextAsLines(description, namecolumn.Width, font).Count;
        }

        /// <summary>
        /// Starts a new page when rowBottom is past the bottom border and returns true. Callers
        /// must then reopen gfx on Pages[currentPage], because the old graphics is disposed here.
        /// </summary>
        private bool CreateNewPDFPageIfNeeded()
        {
            XUnit pdfPageBottom = BorderBottom.ToString(CultureInfo.InvariantCulture) + "mm";
            XUnit pdfPageTop = BorderTop.ToString(CultureInfo.InvariantCulture) + "mm";

            // The limit assumes a 297mm (A4) page height, whatever PageSize is set to on the new
            // pages.
            XUnit bottomRest = (XUnit)"297mm" - pdfPageBottom;

            if (rowBottom > bottomRest)
            {
                // AddPage appends at the end; incrementing currentPage matches it because drawing
                // always continues on the newest page.
                PdfPage page = pdfDocument.AddPage();
                page.Size = PageSize;

                gfx.Dispose();

                currentPage++;

                // rowBottom resets to the top border plus 20 points; the header redraw in
                // DrawingArticles adds its own 16.92mm below this.
                rowBottom = pdfPageTop + 20;       // 20 is the space between the column headers

                return true;
            }

            return false;
        }

        private void AssignInfoTexts()
        {
            // Fills the six base info texts; delivery date comes before invoice date in this
            // order.
            InfoText01 = InvoiceNo;
            InfoText02 = OrderNo;
            InfoText03 = DeliveryDate;
            InfoText04 = InvoiceDate;
            InfoText05 = TaxNo;
            InfoText06 = FinanceOffice;
        }

        /// <summary>
        /// Builds a MigraDoc document of just the letter head: sender return line, recipient block
        /// and the subject with the invoice number. It returns its DDL text and does not touch the
        /// PDF state used by CreatePDFFile.
        /// </summary>
        public string CreateInvoice()
        {
            Address sender = Sender;
            Address receiver = Receiver;

            Document document = new Document();
            document.Info.Title = "Rechnung Musterfirma";
            document.Info.Author = "DA-Bestellformular";
            document.Info.Subject = Subject;
            document.Info.Keywords = "Rechnung, Billing, Invoice, DA-Bestellformular, Bestellung, Bestellformular";

            Section section = document.AddSection();

            // Letter header
            Paragraph paragraph = section.AddParagraph(sender.Company + " - " + sender.Street + " " + sender.StreetNo + " - " + sender.PostalCode + " " + sender.City);
            paragraph.Format.SpaceBefore = "10mm";
            paragraph.Format.Font.Size = 8;
            paragraph.Format.Font.Color = Colors.Black;
            paragraph.Format.Font.Name = "Verdana";
            paragraph.Format.Font.Underline = Underline.Single;

            // Recipient
            paragraph = section.AddParagraph(receiver.Company + "\n" + receiver.Street + " " + receiver.StreetNo + "\n" + receiver.PostalCode + " " + receiver.City + "\n" + receiver.Country);
            paragraph.Format.SpaceBefore = "0mm";
            paragraph.Format.Font.Size = 11;
            paragraph.Format.Font.Color = Colors.Black;
            paragraph.Format.Font.Name = "Verdana";

            // Invoice number
            paragraph = section.AddParagraph(Subject + " " + InvoiceNo);
            // The 50mm space before moves the subject heading well below the address block.
            paragraph.Format.SpaceBefore = "50mm";
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Color = Colors.Black;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.Font.Name = "Verdana";

            // Serializes the document to DDL text; no PDF is rendered here.
            return DdlWriter.WriteToString(document);
        }
        #endregion
    }
}
