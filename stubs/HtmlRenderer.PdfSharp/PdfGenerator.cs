// Stand-in for the outside library HtmlRenderer.PdfSharp (TheArtOfDev.HtmlRenderer.PdfSharp), which is
// not served. It is no HTML renderer: it takes the body's block elements in order (headings larger and
// bold, paragraphs, divs that hold only text, list items before their nested lists, pre/code, table rows
// as lines with spaces between the cells), draws their text wrapped, and draws each <img> whose file exists
// and that PDFsharp can read, onto as many pages of the configured size as the content needs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HtmlAgilityPack;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace TheArtOfDev.HtmlRenderer.PdfSharp
{
    /// <summary>
    /// The page settings of a generated PDF.
    /// </summary>
    public class PdfGenerateConfig
    {
        public PageSize PageSize { get; set; } = PageSize.A4;

        public PageOrientation PageOrientation { get; set; } = PageOrientation.Portrait;

        public int MarginLeft { get; set; }

        public int MarginRight { get; set; }

        public int MarginTop { get; set; }

        public int MarginBottom { get; set; }
    }

    /// <summary>
    /// Draws HTML into a new PDF document.
    /// </summary>
    public static class PdfGenerator
    {
        private static readonly string[] Blocks = { "h1", "h2", "h3", "h4", "h5", "h6", "p", "div", "li", "pre", "tr", "img", "blockquote", "dt", "dd" };

        /// <summary>
        /// Generates a PDF document of the given HTML.
        /// </summary>
        public static PdfDocument GeneratePdf(string html, PdfGenerateConfig config)
        {
            var htmlDoc = new HtmlDocument();
            htmlDoc.LoadHtml(html ?? "");
            var root = htmlDoc.DocumentNode.SelectSingleNode("//body") ?? htmlDoc.DocumentNode;

            var writer = new PageWriter(new PdfDocument(), config);
            Walk(root, writer, true);
            writer.Finish();
            return writer.Document;
        }

        private static void Walk(HtmlNode node, PageWriter writer, bool top)
        {
            foreach (var child in node.ChildNodes)
            {
                string name = child.Name.ToLowerInvariant();
                if (name == "img")
                {
                    writer.DrawImage(child.GetAttributeValue("src", ""));
                }
                else if (name == "tr")
                {
                    var cells = child.ChildNodes.Where(c => c.Name == "td" || c.Name == "th").Select(c => Text(c));
                    writer.DrawText(string.Join("    ", cells), 10, false);
                }
                else if (name == "pre")
                {
                    writer.DrawText(HtmlEntity.DeEntitize(child.InnerText).TrimEnd(), 9, false, "Courier New");
                }
                else if (Blocks.Contains(name) && !child.Descendants().Any(d => Blocks.Contains(d.Name)))
                {
                    bool heading = name.Length == 2 && name[0] == 'h' && char.IsDigit(name[1]);
                    double size = heading ? 22 - 2 * (name[1] - '0') : 10;
                    writer.DrawText((name == "li" ? "• " : "") + Text(child), size, heading);
                }
                else if (child.NodeType == HtmlNodeType.Text && top)
                {
                    writer.DrawText(Text(child), 10, false);
                }
                else
                {
                    if (name == "li")
                    {
                        // The item's own text, without its nested lists; an item of blocks alone draws no bullet.
                        string own = string.Join(" ", child.ChildNodes.Where(c => !Blocks.Contains(c.Name) && c.Name != "ul" && c.Name != "ol").Select(c => Text(c)).Where(t => t.Length > 0));
                        if (own.Length > 0)
                        {
                            writer.DrawText("• " + own, 10, false);
                        }
                    }
                    Walk(child, writer, false);
                }
            }
        }

        private static string Text(HtmlNode node)
        {
            return string.Join(" ", HtmlEntity.DeEntitize(node.InnerText).Split(new[] { ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// Lays blocks top to bottom and opens a new page when one is full.
        /// </summary>
        private class PageWriter
        {
            private readonly PdfGenerateConfig _config;
            private PdfPage _page;
            private XGraphics _gfx;
            private double _y;

            public PageWriter(PdfDocument document, PdfGenerateConfig config)
            {
                Document = document;
                _config = config;
            }

            public PdfDocument Document { get; }

            private double Width => _page.Width.Point - _config.MarginLeft - _config.MarginRight;

            private double Bottom => _page.Height.Point - _config.MarginBottom;

            public void DrawText(string text, double size, bool bold, string family = "Arial")
            {
                if (string.IsNullOrWhiteSpace(text))
                {
                    return;
                }
                EnsurePage();
                var font = new XFont(family, size, bold ? XFontStyleEx.Bold : XFontStyleEx.Regular);
                foreach (var line in Wrap(text, font))
                {
                    if (_y + font.Height > Bottom)
                    {
                        NewPage();
                    }
                    _gfx.DrawString(line, font, XBrushes.Black, new XRect(_config.MarginLeft, _y, Width, font.Height), XStringFormats.TopLeft);
                    _y += font.Height;
                }
                _y += size / 2;
            }

            public void DrawImage(string src)
            {
                string path = src.Replace('\\', Path.DirectorySeparatorChar);
                if (path.StartsWith("file:///"))
                {
                    path = new Uri(path).LocalPath;
                }
                if (!File.Exists(path))
                {
                    return;
                }
                XImage read;
                try
                {
                    read = XImage.FromFile(path);
                }
                catch (InvalidOperationException)
                {
                    // A format that PDFsharp cannot read (such as a 16-bit PNG) is left out.
                    return;
                }
                EnsurePage();
                using (var image = read)
                {
                    double width = Math.Min(image.PointWidth, Width);
                    double height = image.PointHeight * width / image.PointWidth;
                    if (_y + height > Bottom)
                    {
                        NewPage();
                    }
                    _gfx.DrawImage(image, _config.MarginLeft, _y, width, height);
                    _y += height + 5;
                }
            }

            public void Finish()
            {
                EnsurePage();
                _gfx.Dispose();
            }

            private IEnumerable<string> Wrap(string text, XFont font)
            {
                foreach (var paragraph in text.Replace("\r", "").Split('\n'))
                {
                    string line = "";
                    foreach (var word in paragraph.Split(' '))
                    {
                        string next = line.Length == 0 ? word : line + " " + word;
                        if (line.Length > 0 && _gfx.MeasureString(next, font).Width > Width)
                        {
                            yield return line;
                            next = word;
                        }
                        line = next;
                    }
                    yield return line;
                }
            }

            private void EnsurePage()
            {
                if (_page == null)
                {
                    NewPage();
                }
            }

            private void NewPage()
            {
                _gfx?.Dispose();
                _page = Document.AddPage();
                _page.Size = _config.PageSize;
                _page.Orientation = _config.PageOrientation;
                _gfx = XGraphics.FromPdfPage(_page);
                _y = _config.MarginTop;
            }
        }
    }
}
