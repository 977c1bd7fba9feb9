/*
 * Builds one HTML page with a heading, a table, a centred div, a nested list, two images and a
 * page-break marker, then sets the title, header and footer placeholders, a watermark and left
 * border text. It renders the page to PDF under German culture and checks the page count, the
 * extracted text and the raw file for an embedded image.
 */
using System.IO;
using GardaTra.Logic.HTML;
using PdfSharp.Pdf.IO;
using Xunit;

namespace MarkdownEdit.Tests
{
    /// <summary>
    /// HTML to PDF through GardaTra (001).
    /// </summary>
    public class PdfTests
    {
        [Fact]
        public void HtmlBecomesPdfWithPagesPlaceholdersWatermarkAndImages()
        {
            // RootPath points at this folder, so the relative img/ sources resolve inside it.
            string folder = TestEnv.NewFolder();
            Directory.CreateDirectory(Path.Combine(folder, "img"));
            using (var bitmap = new System.Drawing.Bitmap(10, 10))
            {
                bitmap.Save(Path.Combine(folder, "img", "a.png"), System.Drawing.Imaging.ImageFormat.Png);
            }
            // A 16-bit PNG, which PDFsharp cannot read: it is left out, and the image after it is drawn.
            File.Copy(Path.Combine(Path.GetDirectoryName(new System.Uri(typeof(PdfTests).Assembly.CodeBase).LocalPath), "data", "depth16.png"), Path.Combine(folder, "img", "deep.png"));

            // The page-break marker between the images and Beta splits the output, which is why
            // two pages are expected.
            var doc = new HTMLDocuments("<html><head></head><body><h1>Alpha</h1><table><tr><th>Name</th><th>Qty</th></tr></table><div style=\"text-align:center\">Centred line</div>"
                + "<ul><li>Outer<ul><li>Inner</li></ul></li></ul><img src=\"img/deep.png\"><img src=\"img/a.png\">" + GardaTra.Logic.Documents.PageBreakComment + "<p>Beta</p></body></html>");
            doc.RootPath = folder;
            doc.DocInfos.Title = "MyTitle";
            // "[title]" should come out as DocInfos.Title, which is what the MyTitle check looks
            // for.
            doc.Header.TextLeft = "[title]";
            // On the last of two pages this reads "Page 2 of 2".
            doc.Footer.TextRight = "Page [page] of [pages]";
            doc.WatermarkShareware = "SHAREWARE";
            doc.LeftBorderOptions.Text = "Draft";
            string file = Path.Combine(folder, "out.pdf");
            // Under a culture with a decimal comma: the left border text sits at half of the 25 mm border.
            TestEnv.InGerman(() => doc.CreatePDFFile(file));

            Assert.Equal(2, PdfReader.Open(file, PdfDocumentOpenMode.Import).PageCount);
            string text = TestEnv.PdfText(file);
            Assert.Contains("Alpha", text);
            Assert.Contains("Beta", text);
            Assert.Matches(@"Name\s+Qty", text);
            Assert.Contains("Centred line", text);
            // The inner item of the nested list should follow its outer item and carry a bullet.
            Assert.Matches(@"Outer\s+• Inner", text);
            Assert.Contains("MyTitle", text);
            Assert.Contains("Page 2 of 2", text);
            Assert.Contains("Draft", text);
            // Whitespace is stripped first, so the watermark matches however the text extraction
            // spaces its letters.
            Assert.Contains("SHAREWARE", System.Text.RegularExpressions.Regex.Replace(text, @"\s", ""));
            // A scan of the raw file for an image subtype shows at least one image was embedded.
            Assert.Contains("/Subtype/Image", File.ReadAllText(file));
        }
    }
}
