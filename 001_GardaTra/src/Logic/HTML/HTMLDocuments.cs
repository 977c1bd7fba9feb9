/*
 * Turns an HTML string into a PDF file with PdfSharp and HtmlRenderer. CreatePDFFile first
 * rewrites relative image paths under RootPath. It then splits the body on the PageBreakComment
 * marker and renders each piece, with the same head, through GetPdfDocument, and addPagesToPdf
 * copies the resulting pages into the inherited pdfDocument. Only after all pages are in place do
 * the watermark, left border, footer and header drawing steps run and the file get saved. Margins,
 * page size, orientation and metadata come from members inherited from Documents.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using TheArtOfDev.HtmlRenderer.PdfSharp;

namespace GardaTra.Logic.HTML {
    /// <summary>
    /// Class for creation HTML in PDF
    /// </summary>
    public class HTMLDocuments : Documents {

        /// <summary>
        /// Source markup. ParseImagesToAbsPath replaces it with the rewritten markup.
        /// </summary>
        public string HTML { get; set; }

        public HTMLDocuments() {
            HTML = "";
        }

        public HTMLDocuments(string html) {
            HTML = html;
        }

        public void CreatePDFFile(string file) {
            // pdfDocument is an inherited field assigned here and disposed at the end of the using
            // block, so it is valid only during this call.
            using (pdfDocument = new PdfDocument()) {

                pdfDocument.Info.Title = DocInfos.Title;
                pdfDocument.Info.Author = DocInfos.Author;
                pdfDocument.Info.Creator = DocInfos.Creator;
                pdfDocument.Info.Subject = DocInfos.Subject;
                pdfDocument.Info.Keywords = DocInfos.Keywords;

                pdfDocument.Options.FlateEncodeMode = PdfFlateEncodeMode.BestSpeed;
                pdfDocument.Options.NoCompression = true; // Prevents using FlateDencode filter
                pdfDocument.Options.CompressContentStreams = false;

                // Converte relative image paths in HTML to global/absolute paths
                try {
                    // A failure here, such as a missing or blank RootPath, is swallowed and HTML
                    // stays as it was, because ParseImagesToAbsPath assigns HTML only at its very
                    // end.
                    ParseImagesToAbsPath();
                }
                catch (Exception) { /* ignored */ }
                
                // Parse HTML
                var htmlDoc = new HtmlAgilityPack.HtmlDocument();
                htmlDoc.LoadHtml(HTML);
                // Without a body element the whole document is the body; a missing head is left out.
                var bodyNode = htmlDoc.DocumentNode.SelectSingleNode("//body") ?? htmlDoc.DocumentNode;
                var headNode = htmlDoc.DocumentNode.SelectSingleNode("//head");

                var bodyHtml = bodyNode.InnerHtml;
                // RemoveEmptyEntries drops empty pieces, for example from a marker at the very
                // start or two markers in a row. A body of text A, the marker, then text B gives
                // two pieces, each rendered as its own document, so B starts on a new page.
                var pages = bodyHtml.Split(new string[] { PageBreakComment }, StringSplitOptions.RemoveEmptyEntries);

                foreach (var page in pages) {

                    PdfDocument sourceDoc = null;
                    // Whitespace-only pieces produce no page.
                    if (!string.IsNullOrWhiteSpace(page)) {
                        // Replace the orginal body content with only the portion before the next pagebreak
                        bodyNode.InnerHtml = page;

                        // Create a full valid html with header, body and footer
                        var perPagehtml = "<html>" + headNode?.OuterHtml + bodyNode.OuterHtml + "</html>";
                        sourceDoc = GetPdfDocument(perPagehtml);
                    }
                    if (sourceDoc != null) addPagesToPdf(sourceDoc);

                }
                
                // These run after every piece has been added, so they work on the complete set of
                // pages.
                DrawWatermarkSharewareToPDF();
                DrawLeftBorderOptionsToPDF();
                DrawFooterToPDF();
                DrawHeaderToPDF();

                try {
                    // Save the document...
                    pdfDocument.Save(file);
                }
                catch (Exception) {
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns a <see cref="T:PdfSharp.Pdf.PdfDocument" />.
        /// </summary>
        /// <param name="htmlText">Contains the HTML to convert, if images are needed they must be base64 encoded in the HTML.</param>
        private PdfDocument GetPdfDocument(string htmlText) {

            // Borders are given in millimetres, converted to points, then truncated to int for the
            // renderer. For example, 20 mm is about 56.69 pt and becomes 56.
            var left = new XUnit(BorderLeft, XGraphicsUnit.Millimeter);
            var right = new XUnit(BorderRight, XGraphicsUnit.Millimeter);
            var bottom = new XUnit(BorderBottom, XGraphicsUnit.Millimeter);
            var top = new XUnit(BorderTop, XGraphicsUnit.Millimeter);

            var conf = new PdfGenerateConfig
            {
                MarginLeft = (int)left.Point,
                MarginRight = (int)right.Point,
                MarginBottom = (int)bottom.Point,
                MarginTop = (int)top.Point,
                PageOrientation = PageOrientation,
                PageSize = PageSize
            };

            var sourceDoc = PdfGenerator.GeneratePdf(htmlText, conf);
            // Uses the same no-compression settings as the target document.
            sourceDoc.Options.FlateEncodeMode = PdfFlateEncodeMode.BestSpeed;
            sourceDoc.Options.NoCompression = true; // Prevents using FlateDencode filter
            sourceDoc.Options.CompressContentStreams = false;

            return sourceDoc;
        }

        private void addPagesToPdf(PdfDocument sourceDoc) {
            // Takes ownership of sourceDoc and disposes it, so callers must not use it afterwards.
            using (sourceDoc)
            using (var ms = new MemoryStream()) {
                // PdfSharp only lets pages be added from a document opened in Import mode. The
                // rendered document is therefore saved to memory, with the stream kept open, and
                // read back that way.
                sourceDoc.Save(ms, false);
                using (var readDoc = PdfSharp.Pdf.IO.PdfReader.Open(ms, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import)) {
                    foreach (PdfPage pg in readDoc.Pages) {
                        pdfDocument.AddPage(pg);
                    }
                }
            }
        }

        private void ParseImagesToAbsPath() {

            var htmlDoc = new HtmlAgilityPack.HtmlDocument();
            htmlDoc.LoadHtml(HTML);

            // SelectNodes returns null rather than an empty collection when no img element exists,
            // hence the check.
            var imgNodes = htmlDoc.DocumentNode.SelectNodes("//img");
            if (imgNodes != null) {
                foreach (var img in imgNodes) {
                    var imgSource = img.GetAttributeValue("src", null);
                    // We only want to touch relative paths
                    if (!Path.IsPathRooted(imgSource) && !IsPathURL(imgSource)) {

                        // RootPath is checked only when a relative src is found, so HTML without
                        // relative images needs no RootPath.
                        if (RootPath == null) {
                            throw new ArgumentNullException(nameof(RootPath));
                        }
                        
                        if (string.IsNullOrWhiteSpace(RootPath)) {
                            throw new ArgumentException(nameof(RootPath));
                        }
                        
                        // Example: RootPath "C:\docs" and src "img\a.png" give
                        // "C:\docs\img\a.png".
                        var rootImgPath = RootPath + "\\" +   imgSource;
                        img.SetAttributeValue("src", rootImgPath);
                    }
                }
            }

            // The whole document is serialized back, so HTML is replaced even when no src changed.
            HTML = htmlDoc.DocumentNode.WriteTo();
        }
    }
}
