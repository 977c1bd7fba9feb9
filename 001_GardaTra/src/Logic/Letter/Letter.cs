/*
 * Lays out a letter into a PDF with PdfSharp, saves it and opens it, and can also hold the body
 * text as a MigraDoc paragraph. CreatePDFFile drives the flow. CreateGeneralLetterContent makes a
 * fresh one-page document, and the salutation and body are drawn next so the body can add pages.
 * DrawingToPDF then places the logo, margin text, addresses, info block, subject and footer. Each
 * Draw method defined in this class does nothing while the inherited pdfDocument is null, asks
 * Composition for its element's rectangle for the current DINType, and disposes its own XGraphics
 * before returning.
 */
using PdfSharp.Drawing;
using MigraDocCore.DocumentObjectModel;
using System.IO;
using System.Text;
using System;
using PdfSharp.Pdf;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;
using GardaTra.Logic.Letter.Invoice;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace GardaTra.Logic.Letter
{
    public class Letter : Documents
    {
        #region Properties

        public Address Sender { get; set; }
        public Address Receiver { get; set; }
        public string Subject { get; set; }
        public string Salutation { get; set; }
        public string Content { get; set; }
        public string Location { get; set; }
        public string Date { get; set; }
        /// <summary>
        /// Selects the layout variant that every Composition lookup is keyed on, so changing it
        /// moves all elements together.
        /// </summary>
        public DINType DINType { get; set; }
        public Image Logo { get; set; }
        /// <summary>
        /// InfoText01 to InfoText09 fill the first nine info-block rectangles in order; the tenth
        /// rectangle holds the location and date line.
        /// </summary>
        public string InfoText01 { get; set; }
        public string InfoText02 { get; set; }
        public string InfoText03 { get; set; }
        public string InfoText04 { get; set; }
        public string InfoText05 { get; set; }
        public string InfoText06 { get; set; }
        public string InfoText07 { get; set; }
        public string InfoText08 { get; set; }
        public string InfoText09 { get; set; }
        #endregion

        #region Constructors

        /// <summary>
        /// Starts with empty sender and receiver addresses, so the drawing code reads blank fields
        /// instead of null references.
        /// </summary>
        public Letter()
        {
            Sender = new Address();
            Receiver = new Address();
        }

        /// <summary>
        /// Stores the given references as they are; a null sender or receiver makes the matching
        /// Draw method draw nothing.
        /// </summary>
        public Letter(Address sender, Address receiver)
        {
            Sender = sender;
            Receiver = receiver;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The page must exist before anything is drawn. The body must also be drawn before
        /// DrawingToPDF, so that pages added for overflowing text already exist when the logo loop
        /// walks all pages. Exceptions, including those from saving, reach the caller.
        /// </summary>
        public virtual void CreatePDFFile(string file)
        {
            try
            {
                CreateGeneralLetterContent();
                DrawWatermarkSharewareToPDF();
                DrawSalutationToPDF();
                DrawContentToPDF();
                //Aufruf zum zeichnen des Dokuments in das PDF-Dokument
                DrawingToPDF();
                pdfDocument.Save(file);
                // Opens the saved file with the program the operating system associates with it.
                Process.Start(file);
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected void CreateGeneralLetterContent()
        {
            // Replaces any earlier document, so calling this again discards everything drawn so
            // far.
            pdfDocument = new PdfDocument();

            //Dokumenteninformationen des PDF-Dokuments setzen
            pdfDocument.Info.Title = DocInfos.Title;
            pdfDocument.Info.Author = DocInfos.Author;
            pdfDocument.Info.Creator = DocInfos.Creator;
            pdfDocument.Info.Subject = DocInfos.Subject;
            pdfDocument.Info.Keywords = DocInfos.Keywords;

            //erste Seite mit der eingestellten Seitengröße hinzufügen
            pdfDocument.AddPage().Size = PageSize;

        }

        /// <summary>
        /// Draws the fixed elements after the body text. DrawLogoToPDF covers every page that
        /// exists at this point, while the address, info and subject elements go on the first page
        /// only.
        /// </summary>
        protected void DrawingToPDF()
        {
            //Logo aufs Dokument zeichnen
            DrawLogoToPDF();

            //Vertikalen Schriftzug auf den Dokumentenrand zeichnen
            DrawLeftBorderOptionsToPDF();

            //Absender auf Dokument zeichnen
            DrawSenderToPDF();

            //Empfängeradresse zeichnen
            DrawReceiverToPDF();

            //Infotext zeichnen
            DrawInfoTextToPDF();

            //Betreff zeichnen
            DrawSubjectToPDF();

            //Seitennummerierung auf jede Seite zeichnen
            DrawFooterToPDF();
        }

        /// <summary>
        /// Writes the address top-down in the receiver window, one line per field. After each line
        /// the rectangle moves down by one font height and shrinks by the same amount, so its
        /// bottom edge stays fixed. Company, name and department are skipped when empty. Street
        /// with number and postal code with city are always written, even as a lone space. The
        /// country, when present, comes last.
        /// </summary>
        protected void DrawReceiverToPDF()
        {
            if (pdfDocument != null && Receiver != null)
            {
                //Zeichnen der Empfängeradresse im Fenstercouvert (Zeile nur normaler Text)
                XGraphics gfx = XGraphics.FromPdfPage(pdfDocument.Pages[0]);
                XFont font = new XFont("Verdana", 10, XFontStyleEx.Regular);
                XRect rectDraw = Composition.GetRectForReceiverPosition(DINType);
                //Firma zeichnen, wenn gesetzt
                if (!string.IsNullOrEmpty(Receiver.Company))
                {
                    gfx.DrawString(Receiver.Company, font, XBrushes.Black, rectDraw, XStringFormats.TopLeft);
                    rectDraw = new XRect(rectDraw.Left, rectDraw.Top + font.Height, rectDraw.Width, rectDraw.Height - font.Height);
                }
                //Name, wenn gesetzt
                if (!string.IsNullOrEmpty(Receiver.Name))
                {
                    gfx.DrawString(Receiver.Name, font, XBrushes.Black, rectDraw, XStringFormats.TopLeft);
                    rectDraw = new XRect(rectDraw.Left, rectDraw.Top + font.Height, rectDraw.Width, rectDraw.Height - font.Height);
                }
                //Abteilung, wenn gesetzt
                if (!string.IsNullOrEmpty(Receiver.Department))
                {
                    gfx.DrawString(Receiver.Department, font, XBrushes.Black, rectDraw, XStringFormats.TopLeft);
                    rectDraw = new XRect(rectDraw.Left, rectDraw.Top + font.Height, rectDraw.Width, rectDraw.Height - font.Height);
                }
                gfx.DrawString(Receiver.Street + " " + Receiver.StreetNo, font, XBrushes.Black, rectDraw, XStringFormats.TopLeft);
                rectDraw = new XRect(rectDraw.Left, rectDraw.Top + font.Height, rectDraw.Width, rectDraw.Height - font.Height);
                gfx.DrawString(Receiver.PostalCode + " " + Receiver.City, font, XBrushes.Black, rectDraw, XStringFormats.TopLeft);
                rectDraw = new XRect(rectDraw.Left, rectDraw.Top + font.Height, rectDraw.Width, rectDraw.Height - font.Height);
                //Land, wenn gesetzt
                if (!string.IsNullOrEmpty(Receiver.Country))
                {
                    gfx.DrawString(Receiver.Country, font, XBrushes.Black, rectDraw, XStringFormats.TopLeft);
                }

                gfx.Dispose();
            }
        }

        /// <summary>
        /// Builds the one-line return address that is drawn small, in the form "Company - Street No
        /// - PostalCode City"; the name takes the company's place when no company is set.
        /// </summary>
        protected void DrawSenderToPDF()
        {
            if (pdfDocument != null && Sender != null)
            {
                //Kleingedruckte Zeile aufbauen
                StringBuilder builder = new StringBuilder(6);
                if (string.IsNullOrEmpty(Sender.Company))
                {
                    builder.Append(Sender.Name);
                }
                else
                {
                    builder.Append(Sender.Company);
                }
                builder.Append(" - " + Sender.Street + " " + Sender.StreetNo);
                builder.Append(" - " + Sender.PostalCode + " " + Sender.City);

                //Zeichnen der Absenderadresse im Fenstercouvert (Zeile kleingedruckt)
                XGraphics gfx = XGraphics.FromPdfPage(pdfDocument.Pages[0]);
                XFont font = new XFont("Verdana", 6, XFontStyleEx.Italic);
                XRect rectDraw = Composition.GetRectForSenderPosition(DINType);
                string senderAddress = builder.ToString();
                gfx.DrawString(senderAddress, font, XBrushes.Black, rectDraw, XStringFormats.TopLeft);

                gfx.Dispose();
            }
        }

        protected void DrawSubjectToPDF()
        {
            if (pdfDocument != null && !string.IsNullOrEmpty(Subject))
            {
                //Zeichnen des Betreffs
                XGraphics gfx = XGraphics.FromPdfPage(pdfDocument.Pages[0]);
                XFont font = new XFont("Verdana", 11, XFontStyleEx.Bold);
                XRect rectDraw = Composition.GetRectForSubjectPosition(DINType);
                gfx.DrawString(Subject, font, XBrushes.Black, rectDraw, XStringFormats.TopLeft);
                gfx.Dispose();
            }
        }

        protected void DrawSalutationToPDF()
        {
            if (pdfDocument != null && !string.IsNullOrEmpty(Salutation))
            {
                //Zeichnen der Briefanrede
                XGraphics gfx = XGraphics.FromPdfPage(pdfDocument.Pages[0]);
                XFont font = new XFont("Verdana", 11, XFontStyleEx.Regular);
                XRect rectDraw = Composition.GetRectForSalutationPosition(DINType);
                gfx.DrawString(Salutation, font, XBrushes.Black, rectDraw, XStringFormats.TopLeft);
                gfx.Dispose();
            }
        }

        protected void DrawInfoTextToPDF()
        {
            if (pdfDocument != null)
            {
                XGraphics gfx = XGraphics.FromPdfPage(pdfDocument.Pages[0]);
                XFont font = new XFont("Verdana", 8, XFontStyleEx.Regular);
                // The returned array needs at least ten rectangles, because index 9 is read for
                // the location and date line. Each info text is drawn only when it is non-empty.
                XRect[] infoTextRectPositions = Composition.GetInfoTextPositions(DINType);
                if (!string.IsNullOrEmpty(InfoText01))
                    gfx.DrawString(InfoText01, font, XBrushes.Black, infoTextRectPositions[0], XStringFormats.TopLeft);
                if (!string.IsNullOrEmpty(InfoText02))
                    gfx.DrawString(InfoText02, font, XBrushes.Black, infoTextRectPositions[1], XStringFormats.TopLeft);
                if (!string.IsNullOrEmpty(InfoText03))
                    gfx.DrawString(InfoText03, font, XBrushes.Black, infoTextRectPositions[2], XStringFormats.TopLeft);
                if (!string.IsNullOrEmpty(InfoText04))
                    gfx.DrawString(InfoText04, font, XBrushes.Black, infoTextRectPositions[3], XStringFormats.TopLeft);
                if (!string.IsNullOrEmpty(InfoText05))
                    gfx.DrawString(InfoText05, font, XBrushes.Black, infoTextRectPositions[4], XStringFormats.TopLeft);
                if (!string.IsNullOrEmpty(InfoText06))
                    gfx.DrawString(InfoText06, font, XBrushes.Black, infoTextRectPositions[5], XStringFormats.TopLeft);
                if (!string.IsNullOrEmpty(InfoText07))
                    gfx.DrawString(InfoText07, font, XBrushes.Black, infoTextRectPositions[6], XStringFormats.TopLeft);
                if (!string.IsNullOrEmpty(InfoText08))
                    gfx.DrawString(InfoText08, font, XBrushes.Black, infoTextRectPositions[7], XStringFormats.TopLeft);
                if (!string.IsNullOrEmpty(InfoText09))
                    gfx.DrawString(InfoText09, font, XBrushes.Black, infoTextRectPositions[8], XStringFormats.TopLeft);
                // The date line needs both parts: Location "X" and Date "Y" are drawn as "X, Y",
                // and if either is empty the line is left out.
                if (!string.IsNullOrEmpty(Location) && !string.IsNullOrEmpty(Date))
                    gfx.DrawString(Location + ", " + Date, font, XBrushes.Black, infoTextRectPositions[9], XStringFormats.TopLeft);

                gfx.Dispose();
            }
        }

        protected void DrawLogoToPDF()
        {
            if (pdfDocument != null && Logo != null)
            {
                // Runs on each page present at call time, so the logo repeats on every page of the
                // letter; pages added later get none.
                foreach (PdfPage page in pdfDocument.Pages)
                {
                    //Bild aufs PDF-Dokument zeichnen
                    XGraphics gfx = XGraphics.FromPdfPage(page);
                    XRect rect = Composition.GetRectForLogoPosition(DINType);
                    XImage img = resizeLogoToRect(rect);
                    // Centres the logo horizontally and keeps it top-aligned, using the pixel size
                    // as the drawn size. For example, a rectangle 200 wide with a 150-pixel-wide
                    // logo gives an offset of 25.
                    double center = (rect.Width - img.PixelWidth) / 2;
                    rect = new XRect(rect.Left + center, rect.Top, img.PixelWidth, img.PixelHeight);
                    gfx.DrawImage(img, rect);
                    gfx.Dispose();
                }
            }
        }

        /// <summary>
        /// Shrinks the logo, keeping its aspect ratio. A logo wider than it is tall is limited only
        /// by the rectangle's width; any other logo is limited only by its height. A logo already
        /// within the limit keeps its size. For example, a 400 by 100 logo in a rectangle 200 wide
        /// has ratio 4 and becomes 200 by 50. Sizes are truncated to whole pixels.
        /// </summary>
        private XImage resizeLogoToRect(XRect rect)
        {
            double ratio = (double)Logo.Width / (double)Logo.Height;

            int sizeWidth = Logo.Width;
            int sizeHeight = Logo.Height;

            if (Logo.Width > Logo.Height)
            {
                if (Logo.Width > rect.Width)
                {
                    sizeWidth = (int)rect.Width;
                    sizeHeight = (int)(sizeWidth / ratio);
                }
            }
            else
            {
                if (Logo.Height > rect.Height)
                {
                    sizeHeight = (int)rect.Height;
                    sizeWidth = (int)(sizeHeight * ratio);
                }
            }

            // The bitmap and graphics are disposed once the image is encoded; the stream must stay
            // open for the returned image to be readable.
            Bitmap low = new Bitmap(sizeWidth, sizeHeight);
            Graphics g = Graphics.FromImage(low);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            g.DrawImage(Logo, 0, 0, sizeWidth, sizeHeight);
            g.Dispose();
            MemoryStream ms = new MemoryStream();
            // Re-encodes in the logo's own format when it is BMP, PNG, JPEG or GIF, and falls back
            // to BMP for any other format.
            if (Logo.RawFormat.Equals(ImageFormat.Bmp))
            {
                low.Save(ms, ImageFormat.Bmp);
            }
            else
            {
                if (Logo.RawFormat.Equals(ImageFormat.Png))
                {
                    low.Save(ms, ImageFormat.Png);
                }
                else
                {
                    if (Logo.RawFormat.Equals(ImageFormat.Jpeg))
                    {
                        low.Save(ms, ImageFormat.Jpeg);
                    }
                    else
                    {
                        if (Logo.RawFormat.Equals(ImageFormat.Gif))
                        {
                            low.Save(ms, ImageFormat.Gif);
                        }
                        else
                        {
                            low.Save(ms, ImageFormat.Bmp);
                        }
                    }
                }
            }
            low.Dispose();

            return XImage.FromStream(ms);
        }

        /// <summary>
        /// Lays the body out line by line, starting on the first page and continuing on new pages
        /// as needed. GetTextAsLines splits Content into lines that fit the width of the content
        /// rectangle.
        /// </summary>
        protected void DrawContentToPDF()
        {
            if (pdfDocument != null && !string.IsNullOrEmpty(Content))
            {
                XGraphics gfx = XGraphics.FromPdfPage(pdfDocument.Pages[0]);
                XFont font = new XFont("Verdana", 11, XFontStyleEx.Regular);
                XRect rectDraw = Composition.GetRectForContentPosition(DINType);
                XRect startRect = rectDraw;
                IList<string> lines = GetTextAsLines(Content, rectDraw.Width, font);
                // Before each line, the top edge is compared with the bottom of the current area;
                // only a top strictly below it starts a new page, so a line may begin right on the
                // bottom edge. With top 300, height 400 and a font height of 10, lines start at
                // 300 through 700, so 41 lines fit and the 42nd goes to a new page.
                foreach (string line in lines)
                {
                    //Prüfen ob es auf eine neue Seite gehen muss
                    if (rectDraw.Top > (startRect.Top + startRect.Height))
                    {
                        // Each new page is appended after all existing pages. The previous
                        // XGraphics is disposed, and a fresh one draws into the new page's area
                        // from GetRectForContentPositionFurtherPages.
                        PdfPage page = new PdfPage();
                        pdfDocument.AddPage(page);
                        gfx.Dispose();
                        gfx = XGraphics.FromPdfPage(page);
                        rectDraw = Composition.GetRectForContentPositionFurtherPages(DINType);
                        startRect = rectDraw;
                    }
                    gfx.DrawString(line, font, XBrushes.Black, rectDraw, XStringFormats.TopLeft);
                    // Only the top moves; the height stays the full area height, unlike in
                    // DrawReceiverToPDF.
                    rectDraw = new XRect(rectDraw.Left, rectDraw.Top + font.Height, rectDraw.Width, rectDraw.Height);
                }

                gfx.Dispose();
            }
        }

        public void CreateMigraDoc()
        {
            // Replaces any existing MigraDoc document with an empty one.
            MigraDocument = new Document();
        }

        /// <summary>
        /// Creates the document on first use. Each call adds a new section holding all of Content
        /// as one paragraph, so repeated calls add further sections.
        /// </summary>
        protected Paragraph WriteContentToMigraDoc()
        {
            if (MigraDocument == null)
            {
                MigraDocument = new Document();
            }
            //neuen Körpertext erzeugen
            Paragraph paragraph = MigraDocument.AddSection().AddParagraph(Content);
            paragraph.Format.SpaceBefore = "0mm";
            paragraph.Format.Font.Size = 11;
            paragraph.Format.Font.Color = Colors.Black;
            paragraph.Format.Font.Name = "Verdana";
            return paragraph;
        }
        #endregion
    }
}
