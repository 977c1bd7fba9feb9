/*
 * Holds the page setup of a generated PDF: borders in millimetres, page size and orientation,
 * header, footer, left-border options and watermark text. Its methods draw these as overlays onto
 * the pages of the PdfDocument held in pdfDocument. Every draw method works on pages that already
 * exist, does nothing while pdfDocument is null or has no pages, and opens and disposes its own
 * XGraphics per page, so the methods can run one after another on the same pages. Header, footer
 * and left-border texts pass through ReplacePlaceholder, which fills in page numbers, date, time
 * and document info. AddDocPropToXML and ReadDocPropFromXML store and restore these settings as
 * XML child elements.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using MigraDocCore.DocumentObjectModel;

namespace GardaTra.Logic
{
    /// <summary>
    /// Represents a pdf document and all it may contain like watermark or header and footer.
    /// </summary>
    public class Documents
    {
        public static string PageBreakComment = "<!--Print: PageBreak-->";

        /// <summary>
        /// Document Infos
        /// </summary>
        public Info DocInfos { get; set; }

        /// <summary>
        /// Document watermark content
        /// </summary>
        public string WatermarkShareware { get; set; }

        /// <summary>
        /// Border Top
        /// </summary>
        public double BorderTop { get; set; }

        /// <summary>
        /// Border Bottom
        /// </summary>
        public double BorderBottom { get; set; }

        /// <summary>
        /// Border Left
        /// </summary>
        public double BorderLeft { get; set; }


        /// <summary>
        /// Border Right
        /// </summary>
        public double BorderRight { get; set; }

        /// <summary>
        /// Copy of Footer properties.
        /// </summary>
        public HeaderFooterOptions Footer { get; set; }

        /// <summary>
        /// Copy of Header properties.
        /// </summary>
        public HeaderFooterOptions Header { get; set; }

        /// <summary>
        /// Settings for the three left-border drawings. PrintPuncherMark switches the punch mark
        /// on, PrintFoldMarks chooses the fold-mark layout (DINType.none turns it off), and a
        /// non-empty Text is printed vertically.
        /// </summary>
        public LeftBorderOptions LeftBorderOptions { get; set; }

        /// <summary>
        /// Page size of document.
        /// </summary>
        public PdfSharp.PageSize PageSize { get; set; }

        /// <summary>
        /// Page orientation value of document.
        /// </summary>
        public PdfSharp.PageOrientation PageOrientation { get; set; }

        /// <summary>
        /// RootPath in which all documents lie
        /// </summary>
        public string RootPath { get; set; }

        /// <summary>
        /// Target of every Draw method; each one draws only when this is set and has pages.
        /// </summary>
        protected PdfDocument pdfDocument;
        protected MigraDocCore.DocumentObjectModel.Document MigraDocument;

        /// <summary>
        /// PDFsharp finds no fonts off Windows: there a fail-safe resolver serves them.
        /// </summary>
        static Documents()
        {
            PdfSharp.Fonts.GlobalFontSettings.UseWindowsFontsUnderWindows = true;
            // A resolver already set before this class is first used is kept; only a missing one
            // is filled in.
            if (PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver == null)
            {
                PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
            }
        }

        /// <summary>
        /// Defaults are A4 portrait with borders in millimetres: top, bottom and right 20, left 25.
        /// The option objects are created here, so the XML methods and the left-border draws can
        /// use them without null checks.
        /// </summary>
        public Documents()
        {
            DocInfos = new Info();
            Footer = new HeaderFooterOptions();
            Header = new HeaderFooterOptions();
            LeftBorderOptions = new LeftBorderOptions();
            this.PageSize = PdfSharp.PageSize.A4;
            this.PageOrientation = PdfSharp.PageOrientation.Portrait;
            this.BorderBottom = 20;
            this.BorderTop = 20;
            this.BorderLeft = 25;
            this.BorderRight = 20;

        }

        /// <summary>
        /// Draw puncher mark, fold marks or text to the left border of the pdf document.
        /// </summary>
        public void DrawLeftBorderOptionsToPDF()
        {
            // The three steps each check their own option and draw independently. Each step
            // disposes its page graphics before the next step opens a new one on the same page.
            DrawPuncherMarkToPDF();
            DrawFoldMarksToPDF();
            DrawVerticalTextToLeftBorderToPDF();
        }

        /// <summary>
        /// Draw puncher mark to the left border.
        /// </summary>
        protected void DrawPuncherMarkToPDF()
        {
            // Draws a 6mm grey line from the left edge at half the page height on every page,
            // whatever the page size; on an A4 page of 842pt that is at 421pt.
            if (pdfDocument != null && LeftBorderOptions.PrintPuncherMark)
            {
                PdfPages pdfPages = this.pdfDocument.Pages;
                if (pdfPages.Count > 0)
                {
                    XPen grayStrokePen = new XPen(XColors.DarkGray);
                    XUnit xValue = "0mm"; //Start x
                    XUnit xValue1 = "6mm"; //End x
                    foreach (PdfPage page in pdfPages)
                    {
                        XUnit yValue = page.Height / 2; //y value for both points
                        XPoint s_point = new XPoint(xValue, yValue);
                        XPoint e_point = new XPoint(xValue1, yValue);
                        XGraphics gfxF = XGraphics.FromPdfPage(page);
                        gfxF.DrawLine(grayStrokePen, s_point, e_point);
                        // Disposing here lets the later steps open another XGraphics on this page.
                        gfxF.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Draw fold marks! And only to the left border of the page!
        /// </summary>
        protected void DrawFoldMarksToPDF()
        {
            if (pdfDocument != null && LeftBorderOptions.PrintFoldMarks != DINType.none)
            {
                PdfPages pdfPages = this.pdfDocument.Pages;
                if (pdfPages.Count > 0)
                {
                    // The points are computed once for the chosen layout and reused for every
                    // page: indices 0–1 form the middle mark and 2–3 the third mark.
                    XPoint[] marks = Composition.GetFoldMarksPoints(LeftBorderOptions.PrintFoldMarks);
                    XPen greyStrokePen = new XPen(XColors.DarkGray);
                    //this.PageSize allows for a maximum of A4 Format
                    XUnit a4Height = "297mm";
                    XUnit a4Width = "210mm";

                    foreach (PdfPage page in pdfPages)
                    {
                        //Only documents of A4 format (Height: 297mm; Width: 210mm) get fold marks!
                        if (page.Height == (XUnit)(Math.Round(a4Height)) && (page.Width == (XUnit)(Math.Round(a4Width))))
                        {
                            XPoint m1 = marks[0];
                            XPoint m2 = marks[1];
                            XPoint t1 = marks[2];
                            XPoint t2 = marks[3];
                            XGraphics gfxF = XGraphics.FromPdfPage(page);
                            gfxF.DrawLine(greyStrokePen, m1, m2);
                            gfxF.DrawLine(greyStrokePen, t1, t2);
                            gfxF.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draw vertical text to the left border of the pdf document.
        /// </summary>
        protected void DrawVerticalTextToLeftBorderToPDF()
        {
            if (pdfDocument != null && !string.IsNullOrEmpty(LeftBorderOptions.Text))
            {
                PdfPages pdfPages = this.pdfDocument.Pages;
                if (pdfPages.Count > 0)
                {
                    XFont fontL = new XFont("Verdana", 8);
                    // x is the middle of the left border and y the bottom border, so the defaults
                    // give 12.5mm and 20mm. The text box is one font height thick and as long as
                    // the page height minus top and bottom borders, which is 297 − 40 = 257mm on
                    // A4.
                    XUnit x = (BorderLeft / 2).ToString(CultureInfo.InvariantCulture) + "mm";
                    XUnit y = BorderBottom.ToString(CultureInfo.InvariantCulture) + "mm";
                    XUnit boxWidth = fontL.Height;
                    XUnit bordersHeight = (BorderTop + BorderBottom).ToString(CultureInfo.InvariantCulture) + "mm";
                    for (int i = 0; i < pdfPages.Count; i++)
                    {
                        PdfPage page = pdfPages[i];
                        XUnit boxHeightForPage = page.Height - bordersHeight;
                        XGraphics gfx = XGraphics.FromPdfPage(page);
                        // Turns the drawing 90° counter-clockwise about the page centre and shifts
                        // the origin, so a point (u, v) in the new coordinates lands on the page
                        // at x = v, y = page height − u. The rectangle therefore takes y (the
                        // bottom border) as its first coordinate and x as its second. The text
                        // starts BorderBottom above the bottom edge and runs upward inside the
                        // left border.
                        gfx.TranslateTransform(page.Width / 2, page.Height / 2);
                        gfx.RotateTransform(-90);
                        gfx.TranslateTransform(-page.Height / 2, -page.Width / 2);
                        // Page numbers are 1-based, so page index i prints i + 1 of
                        // pdfPages.Count.
                        string pagePlaceHolderString = ReplacePlaceholder(LeftBorderOptions.Text, i + 1, pdfPages.Count);
                        gfx.DrawString(pagePlaceHolderString, fontL, XBrushes.Black, new XRect(y, x, boxWidth, boxHeightForPage), XStringFormats.TopLeft);
                        // Undoes the three transforms above in reverse order.
                        gfx.TranslateTransform(page.Height / 2, page.Width / 2);
                        gfx.RotateTransform(90);
                        gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);
                        gfx.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Draws the watermark to document.
        /// </summary>
        protected void DrawWatermarkSharewareToPDF()
        {
            if (pdfDocument != null && !string.IsNullOrEmpty(WatermarkShareware))
            {
                PdfPages pdfPages = this.pdfDocument.Pages;
                if (pdfPages.Count > 0)
                {
                    XFont fontS = new XFont("Verdana", 17);
                    XUnit boxX, boxY;
                    XSize textSizeRef = MeasureString(WatermarkShareware, fontS);
                    // Dimension of rectangle in document
                    int cDegreeWatermark = 45;
                    // The box is the horizontal and vertical extent of the text width turned by
                    // 45°; a text 200pt wide gives about 141.4pt × 141.4pt.
                    XUnit boxWidth = (XUnit)(Math.Cos(cDegreeWatermark * Math.PI / 180) * textSizeRef.Width);
                    XUnit boxHeight = (XUnit)(Math.Sin(cDegreeWatermark * Math.PI / 180) * textSizeRef.Width);

                    foreach (PdfPage pdf_page in pdfPages)
                    {
                        // Centres the box on each page. On a page 595pt wide a 141.4pt box starts
                        // at 297.5 − 70.7 ≈ 226.8pt. The vertical start is moved down by half the
                        // text height times sin 45°.
                        boxX = (XUnit)(((double)pdf_page.Width / 2 - (double)boxWidth / 2));
                        boxY = (XUnit)(((double)pdf_page.Height / 2 - (double)boxHeight / 2) + (textSizeRef.Height * Math.Sin(cDegreeWatermark * Math.PI / 180) / 2));

                        XGraphics gfxF = XGraphics.FromPdfPage(pdf_page);
                        // The text is drawn under a −45° rotation, and afterwards the rotation and
                        // translations are undone in reverse order.
                        gfxF.TranslateTransform(boxX, boxY);
                        gfxF.RotateTransform(-(cDegreeWatermark)); //rotate the 45 degree
                        gfxF.TranslateTransform(-boxY, -boxX);
                        gfxF.DrawString(WatermarkShareware, fontS, XBrushes.LightGray, new XRect(boxX, boxY, boxWidth, boxHeight), XStringFormats.TopLeft);
                        gfxF.TranslateTransform(boxY, boxX);
                        gfxF.RotateTransform((cDegreeWatermark)); //rotate back
                        gfxF.TranslateTransform(-boxX, -boxY);
                        gfxF.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Writes up to three footer texts on each page; the Footer null check lets the property be
        /// cleared without breaking the draw.
        /// </summary>
        protected void DrawFooterToPDF()
        {
            if (pdfDocument != null && Footer != null)
            {
                PdfPages pdfPages = this.pdfDocument.Pages;
                if (pdfPages.Count > 0)
                {
                    // The footer spans the page width minus 20mm, starting 10mm from the left
                    // edge. Its height is 75% of BorderBottom, which is 15mm with the default of
                    // 20.
                    XUnit width_of_borders = "20mm";
                    XUnit distance_of_footer_to_border_left = "10mm";
                    XUnit footer_box_height = (BorderBottom * 0.75).ToString(CultureInfo.InvariantCulture) + "mm";
                    XFont footer_font = new XFont("Verdana", 9);
                    string footer_content = "";
                    for (int i = 0; i < pdfPages.Count; i++)
                    {
                        // Splits the width into columns of 20%, 60% and 20%. On A4 the 190mm width
                        // gives 38mm, 114mm and 38mm, starting at 10mm, 48mm and 162mm.
                        XUnit footer_box_width = pdfPages[i].Width - width_of_borders;
                        XUnit pos1 = 0.2 * footer_box_width;
                        XUnit pos2 = 0.2 * footer_box_width;
                        XUnit pos3 = footer_box_width - pos1 - pos2;
                        // The box sits at the bottom of the page, moved up by its own height and a
                        // further 1.5/4.
                        XUnit footer_top = (XUnit)(pdfPages[i].Height - footer_box_height - (1.5f / 4));


                        XGraphics gfxF = XGraphics.FromPdfPage(pdfPages[i]);
                        // One formatter per page serves all three columns. Its Alignment is set
                        // before each draw because XTextFormatter.DrawString accepts only
                        // XStringFormats.TopLeft and takes the alignment from this property.
                        PdfSharp.Drawing.Layout.XTextFormatter stringFormatter = new PdfSharp.Drawing.Layout.XTextFormatter(gfxF);
                        stringFormatter.Font = footer_font;

                        // A null or empty column text is skipped, so that column stays blank.
                        if (!string.IsNullOrEmpty(Footer.TextLeft))
                        {
                            footer_content = ReplacePlaceholder(Footer.TextLeft, i + 1, pdfPages.Count);
                            stringFormatter.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Left;
                            stringFormatter.DrawString(footer_content, footer_font, XBrushes.Black, new XRect(distance_of_footer_to_border_left, footer_top, pos1, footer_box_height), XStringFormats.TopLeft);
                        }

                        if (!string.IsNullOrEmpty(Footer.TextMiddle))
                        {
                            footer_content = ReplacePlaceholder(Footer.TextMiddle, i + 1, pdfPages.Count);
                            stringFormatter.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Center;
                            stringFormatter.DrawString(footer_content, footer_font, XBrushes.Black, new XRect(distance_of_footer_to_border_left + pos1, footer_top, pos3, footer_box_height), XStringFormats.TopLeft);
                        }

                        if (!string.IsNullOrEmpty(Footer.TextRight))
                        {
                            footer_content = ReplacePlaceholder(Footer.TextRight, i + 1, pdfPages.Count);
                            stringFormatter.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Right;
                            stringFormatter.DrawString(footer_content, footer_font, XBrushes.Black, new XRect(distance_of_footer_to_border_left + pos1 + pos3, footer_top, pos2, footer_box_height), XStringFormats.TopLeft);
                        }

                        gfxF.Dispose();
                    }
                }
            }
        }

        protected void DrawHeaderToPDF()
        {
            if (pdfDocument != null && Header != null)
            {
                PdfPages pdfPages = this.pdfDocument.Pages;
                if (pdfPages.Count > 0)
                {
                    XUnit width_of_borders = "20mm";
                    XUnit distance_of_header_to_border_left = "10mm";
                    // The header box is 70% of BorderTop high, and the rest of the border is split
                    // evenly above and below it. With BorderTop at 20mm the box is 14mm high and
                    // starts (20 − 14) / 2 = 3mm from the top edge.
                    XUnit header_box_height = (BorderTop * 0.7).ToString(CultureInfo.InvariantCulture) + "mm";

                    XUnit resting_space_of_header_bottom_part = (XUnit)(((XUnit)(BorderTop.ToString(CultureInfo.InvariantCulture) + "mm") - header_box_height) / 2);
                    XFont header_font = new XFont("Verdana", 9);
                    string header_content = "";
                    for (int i = 0; i < pdfPages.Count; i++)
                    {
                        // Uses the same 20% / 60% / 20% column split and 10mm left offset as the
                        // footer.
                        XUnit header_box_width = pdfPages[i].Width - width_of_borders;

                        XUnit pos1 = 0.2 * header_box_width;
                        XUnit pos2 = 0.2 * header_box_width;
                        XUnit pos3 = header_box_width - pos1 - pos2;


                        XGraphics gfxF = XGraphics.FromPdfPage(pdfPages[i]);
                        PdfSharp.Drawing.Layout.XTextFormatter stringFormatter = new PdfSharp.Drawing.Layout.XTextFormatter(gfxF);
                        stringFormatter.Font = header_font;

                        if (!string.IsNullOrEmpty(Header.TextLeft))
                        {
                            header_content = ReplacePlaceholder(Header.TextLeft, i + 1, pdfPages.Count);
                            stringFormatter.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Left;
                            stringFormatter.DrawString(header_content, header_font, XBrushes.Black, new XRect(distance_of_header_to_border_left, resting_space_of_header_bottom_part, pos1, header_box_height), XStringFormats.TopLeft);
                        }

                        if (!string.IsNullOrEmpty(Header.TextMiddle))
                        {
                            header_content = ReplacePlaceholder(Header.TextMiddle, i + 1, pdfPages.Count);
                            stringFormatter.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Center;
                            stringFormatter.DrawString(header_content, header_font, XBrushes.Black, new XRect(distance_of_header_to_border_left + pos1, resting_space_of_header_bottom_part, pos3, header_box_height), XStringFormats.TopLeft);
                        }

                        if (!string.IsNullOrEmpty(Header.TextRight))
                        {
                            header_content = ReplacePlaceholder(Header.TextRight, i + 1, pdfPages.Count);
                            stringFormatter.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Right;
                            stringFormatter.DrawString(header_content, header_font, XBrushes.Black, new XRect(distance_of_header_to_border_left + pos1 + pos3, resting_space_of_header_bottom_part, pos2, header_box_height), XStringFormats.TopLeft);
                        }

                        gfxF.Dispose();
                    }
                }
            }
        }


        /// <summary>
        /// Replace placeholder in the given strings.
        /// </summary>
        /// <param name="strWithPlaceholder">String with placeholder</param>
        /// <param name="pageNo">Current page no</param>
        /// <param name="pagesNo">Total pages no</param>
        private string ReplacePlaceholder(string strWithPlaceholder, int pageNo = 0, int pagesNo = 0)
        {
            // Each placeholder token comes from the resources and is replaced everywhere in the
            // text, in the order shown. Date and time are taken at the moment of the call, in the
            // current culture's short date and long time formats.
            string strReplacedPlaceholders = strWithPlaceholder;
            strReplacedPlaceholders = strReplacedPlaceholders.Replace(Properties.Resources.PlaceholderPageNumber, pageNo.ToString());
            strReplacedPlaceholders = strReplacedPlaceholders.Replace(Properties.Resources.PlaceholderPageNumbers, pagesNo.ToString());
            strReplacedPlaceholders = strReplacedPlaceholders.Replace(Properties.Resources.PlaceholderDate, DateTime.Today.ToShortDateString());
            strReplacedPlaceholders = strReplacedPlaceholders.Replace(Properties.Resources.PlaceholderTime, DateTime.Now.ToLongTimeString());
            // A null Author or Title removes its token, since string.Replace with a null new value
            // deletes the matches.
            strReplacedPlaceholders = strReplacedPlaceholders.Replace(Properties.Resources.PlaceholderAuthor, DocInfos.Author);
            strReplacedPlaceholders = strReplacedPlaceholders.Replace(Properties.Resources.PlaceholderTitle, DocInfos.Title);
            // Without a file name, the file-name and path tokens stay in the text unchanged.
            if (!string.IsNullOrWhiteSpace(DocInfos.Filename))
            {
                strReplacedPlaceholders = strReplacedPlaceholders.Replace(Properties.Resources.PlaceholderFilename, Path.GetFileName(DocInfos.Filename));
                // GetFullPath resolves a relative file name against the current directory.
                strReplacedPlaceholders = strReplacedPlaceholders.Replace(Properties.Resources.PlaceholderPath, Path.GetFullPath(DocInfos.Filename));
            }
            return strReplacedPlaceholders;
        }

        /// <summary>
        /// Wraps words greedily. The text is split on single spaces, and each word is appended with
        /// a trailing space. When the growing line becomes wider than width as measured by
        /// MeasureString, the line as it was before that word is stored, and a new line starts with
        /// that word.
        /// </summary>
        protected static List<string> GetTextAsLines(string text, double width, XFont font)
        {
            char[] splitter = { ' ' };
            string[] splitString = text.Split(splitter);
            string pageTextLine = "";
            string tmpString = "";
            // 1000 is only the starting capacity; the list grows as needed.
            List<string> linesList = new List<string>(1000);
            foreach (string wordOfTextLine in splitString)
            {
                tmpString = pageTextLine;
                pageTextLine += wordOfTextLine + " ";
                XSize size = MeasureString(pageTextLine, font);
                if (size.Width > width)
                {
                    // A stored line that contains line breaks is added as its separate lines.
                    if (tmpString.Contains(Environment.NewLine))
                    {
                        string[] splitterNL = { Environment.NewLine };
                        string[] linesOfPastText = tmpString.Split(splitterNL, StringSplitOptions.None);
                        foreach (string lineOfPastText in linesOfPastText)
                        {
                            linesList.Add(lineOfPastText);
                        }
                    }
                    else
                    {
                        linesList.Add(tmpString);
                    }
                    pageTextLine = wordOfTextLine + " ";//create new line with the not yet saved word
                }
            }

            // The unfinished last line is always added, so an empty text yields one entry holding
            // a single space, and every line keeps its trailing space.
            linesList.Add(pageTextLine);

            return linesList;
        }

        protected static XSize MeasureString(string str, XFont font)
        {
            // Creates a measure-only graphics context with no size limit for each call and
            // disposes it right after the single measurement.
            XSize mysize = new XSize(Double.MaxValue, Double.MaxValue);
            XGraphics gfxM = XGraphics.CreateMeasureContext(mysize, XGraphicsUnit.Presentation, XPageDirection.Downwards);
            XSize size = gfxM.MeasureString(str, font);
            gfxM.Dispose();
            return size;
        }

        /// <summary>
        /// Adds document properties to appended xml node.
        /// </summary>
        /// <param name="document">Main document to manipulate b/c of save purpose.</param>
        /// <param name="content">Main document content node.</param>
        /// <returns>Appendend XWMLElement.</returns>
        public XmlElement AddDocPropToXML(XmlDocument document, XmlElement content)
        {
            // Create document root node and append DocProp Elements and then append main node to content node.
            XmlElement docRoot = document.CreateElement("DADocument");
            // The root is attached to content first and filled afterwards; its children appear in
            // the order they are appended below.
            content.AppendChild(docRoot);

            // DocProp borderleft
            XmlElement borderLeft = document.CreateElement("borderleft");
            borderLeft.InnerText = BorderLeft.ToString();
            docRoot.AppendChild(borderLeft);

            // DocProp borderright
            XmlElement borderRight = document.CreateElement("borderright");
            borderRight.InnerText = BorderRight.ToString();
            docRoot.AppendChild(borderRight);

            // DocProp borderTop
            XmlElement borderTop = document.CreateElement("bordertop");
            borderTop.InnerText = BorderTop.ToString();
            docRoot.AppendChild(borderTop);

            // DocProp borderBottom
            XmlElement borderBottom = document.CreateElement("borderbottom");
            borderBottom.InnerText = BorderBottom.ToString();
            docRoot.AppendChild(borderBottom);

            // DocProp page size
            XmlElement pSize = document.CreateElement("pagesize");
            // Enums are stored as their integer values and cast back when read.
            pSize.InnerText = ((int)PageSize).ToString();
            docRoot.AppendChild(pSize);

            // DocProp page orientation
            XmlElement pOrientation = document.CreateElement("pageorientation");
            pOrientation.InnerText = ((int)PageOrientation).ToString();
            docRoot.AppendChild(pOrientation);


            // DocProp: DocInfos Element
            this.DocInfos.AddDocInfoToXML(document, docRoot);
            // Header and footer get the element names "header" and "footer", which
            // ReadDocPropFromXML looks up.
            Header.AddDocInfoToXML(document, docRoot, "header");
            Footer.AddDocInfoToXML(document, docRoot, "footer");
            LeftBorderOptions.AddDocInfoToXML(document, docRoot);


            // Return main node.
            return docRoot;
        }

        /// <summary>
        /// Reads the direct children of docProp by element name. A missing element leaves the
        /// current value, so the constructor defaults remain. Text that cannot be parsed makes
        /// Convert throw a FormatException.
        /// </summary>
        public void ReadDocPropFromXML(XmlNode docProp)
        {
            XmlElement element = docProp["borderleft"];
            if (element != null)
            {
                this.BorderLeft = Convert.ToDouble(element.InnerText);
            }

            element = docProp["borderright"];
            if (element != null)
            {
                this.BorderRight = Convert.ToDouble(element.InnerText);
            }

            element = docProp["bordertop"];
            if (element != null)
            {
                this.BorderTop = Convert.ToDouble(element.InnerText);
            }

            element = docProp["borderbottom"];
            if (element != null)
            {
                this.BorderBottom = Convert.ToDouble(element.InnerText);
            }

            element = docProp["pagesize"];
            if (element != null)
            {
                this.PageSize = (PdfSharp.PageSize)Convert.ToInt32(element.InnerText);
            }

            element = docProp["pageorientation"];
            if (element != null)
            {
                this.PageOrientation = (PdfSharp.PageOrientation)Convert.ToInt32(element.InnerText);
            }

            // DocInfo node in XML file.
            element = docProp["DocInfo"];
            if (element != null)
            {
                this.DocInfos.ReadDocInfoFromXML(element);
            }

            element = docProp["header"];
            if (element != null)
            {
                Header.ReadDocInfoFromXML(element);
            }

            element = docProp["footer"];
            if (element != null)
            {
                Footer.ReadDocInfoFromXML(element);
            }

            element = docProp["LeftBoderOptions"];
            if (element != null)
            {
                LeftBorderOptions.ReadDocInfoFromXML(element);
            }
        }

        /// <summary>
        /// An existing file is never treated as a URL. Otherwise any string the Uri constructor
        /// accepts as an absolute URI counts as one. Null, empty or relative strings make the
        /// constructor throw inside the try, and the method returns false.
        /// </summary>
        public static bool IsPathURL(string path)
        {
            if (File.Exists(path))
            {
                return false;
            }
            try
            {
                new Uri(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
