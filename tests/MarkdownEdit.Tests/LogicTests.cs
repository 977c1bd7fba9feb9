/*
 * Tests MarkdownEditLogic's parts outside the UI. These include markdown-to-HTML generation with
 * macros and templates, table parsing and generation, the outline, recent files, stored settings,
 * template editing, and editor load and save. Helper string builders, image scaling and saving,
 * and tag completion data are covered too. xunit creates a new instance for each test, so the
 * constructor's CopyTemplates(true) runs before every test, and the template test's edits are not
 * seen by the generation tests. The "settings" collection, shared with FtpTests, makes xunit run
 * these tests one after another rather than in parallel with each other.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using MarkdownEditLogic;
using MarkdownEditLogic.DocumentOutline;
using MarkdownEditLogic.Images;
using MarkdownEditLogic.Table;
using Xunit;

namespace MarkdownEdit.Tests
{
    /// <summary>
    /// The jobs of MarkdownEditLogic (004).
    /// </summary>
    [Collection("settings")]
    public class LogicTests
    {
        public LogicTests()
        {
            TemplateLogic.CopyTemplates(true);
        }

        [Fact]
        public void GenerateRunsMacrosAndMarkdownIntoTheTemplate()
        {
            // The input covers the page TOC macro, two headings, the center, right and justify
            // blocks, the date and time macros, and a pipe table.
            string md = "<!--pagetoc-->\n\n# First\n\n## Second\n\n<!--center-->\n\nmiddle\n\n<!--/center-->\n\n<!--right-->r<!--/right--> <!--justify-->j<!--/justify-->\n\n<!--date--> <!--time-->\n\n| a | b |\n|---|---|\n| 1 | 2 |";
            // The template's "<!-- content -->" marker is where the generated body goes, so the
            // output must still begin with the template's text.
            string html = MarkdownGenerator.Generate(md, "<html><body><!-- content --></body></html>", false);

            // Headings are numbered by order, so First gets anchor "1" and Second gets anchor "2".
            // The TOC links to those anchors.
            Assert.Contains("<li><a href=\"#1\">First</a></li>", html);
            Assert.Contains("<a name=\"2\"></a>" + Environment.NewLine + "<h2>Second</h2>", html);
            Assert.Contains("<div style=\"text-align:center\">", html);
            Assert.Contains("<p>middle</p>", html);
            Assert.Contains("text-align:right", html);
            Assert.Contains("text-align:justify", html);
            Assert.Contains(DateTime.Now.ToString("dd.MM.yyyy"), html);
            Assert.Contains("<td>1</td>", html);
            Assert.StartsWith("<html><body>", html);
            // The date macro must be replaced, not left in the output as a comment.
            Assert.DoesNotContain("<!--date-->", html);
        }

        [Fact]
        public void GenerateHtmlAndExportUseTheNamedTemplate()
        {
            // AppSettings names modest, but the preview argument names github. Github's text
            // before the content marker shows that the argument wins.
            AppSettings.TemplateName = "modest";
            string html = MarkdownGenerator.GenerateHtml(new PreviewEventArg { Content = "*x*", Template = "github" });
            Assert.Contains("<em>x</em>", html);
            Assert.Contains(TemplateLogic.GetTemplate("github").Split(new[] { "<!-- content -->" }, StringSplitOptions.None)[0], html);

            string file = Path.Combine(TestEnv.NewFolder(), "out.html");
            // Export takes no template, so the Georgia check expects it to use
            // AppSettings.TemplateName, set to modest above.
            MarkdownGenerator.Export("**b**", file, false);
            string exported = File.ReadAllText(file);
            Assert.Contains("<strong>b</strong>", exported);
            Assert.Contains("Georgia", exported);
        }

        [Fact]
        public void GeneratePreviewAddsLineAnchorsAndCopiesImages()
        {
            string folder = Path.Combine(TestEnv.NewFolder(), "doc");
            Directory.CreateDirectory(Path.Combine(folder, "img"));
            File.WriteAllBytes(Path.Combine(folder, "img", "a.png"), new byte[] { 1, 2, 3 });
            // up.png lies in the parent of the document folder, so "../up.png" points outside it.
            File.WriteAllBytes(Path.Combine(folder, "..", "up.png"), new byte[] { 1 });

            // An image outside the folder is not copied, and the images after it still are; a table keeps its form.
            string file = MarkdownGenerator.GeneratePreview(new PreviewEventArg { Content = "# T\n![u](../up.png)\n![x](img/a.png)\n\n| a | b |\n|---|---|\n| 1 | 2 |\n\nend", Folder = folder, Template = "none" }, true);

            string html = File.ReadAllText(file);
            // The text has only one heading, so anchors 1 and 2 come from source lines, not from
            // headings.
            Assert.Contains("<a name=\"1\"></a>", html);
            Assert.Contains("<a name=\"2\"></a>", html);
            Assert.Contains("<td>2</td>", html);
            // The image is copied beside the preview file, keeping its relative img/ path.
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(file), "img", "a.png")));
        }

        [Fact]
        public void TableIsParsedAndGeneratedAgain()
        {
            var model = new TableParser().ParseTable("| a | b |\n|---|---|\n| 1 | 2 |");
            // Rows counts the header row and the data row but not the separator line. Model is
            // indexed [row, column], so [1, 1] is the "2" cell.
            Assert.Equal(2, model.Rows);
            Assert.Equal(2, model.Cols);
            Assert.Equal("2", model.Model[1, 1]);

            // Round trip: the generated text must be recognised as a table and parse back to the
            // same cells.
            string table = new TableGenerator(model).GenerateTable();
            Assert.True(TableParser.IsTable(table));
            var again = new TableParser().ParseTable(table);
            Assert.Equal("b", again.Model[0, 1]);
            Assert.Equal("1", again.Model[1, 0]);

            var random = new TableModel(2, 2);
            random.FillRandomData();
            Assert.False(string.IsNullOrEmpty(random.Model[1, 1]));
        }

        [Fact]
        public void OutlineListsHeadingsWithLevelAndLine()
        {
            var outline = new DocumentOutlineLogic();
            outline.UpdateList("# A\ntext\n### B\n#");
            Assert.Equal(new[] { "A", "B" }, outline.Items.Select(i => i.Text));
            Assert.Equal(3, outline.Items[1].Level);
            Assert.Equal(2, outline.Items[1].Line);
            Assert.True(outline.HasChanged);
        }

        [Fact]
        public void RecentFilesAreNewestFirstAtMostEightAndDropMissingOnes()
        {
            string folder = TestEnv.NewFolder();
            var lru = RecentlyUsedFiles.GetInstance();
            // The list is a singleton that outlives each test, so it is cleared first.
            lru.Clear();
            for (int i = 0; i < 10; i++)
            {
                string file = Path.Combine(folder, i + ".md");
                File.WriteAllText(file, "x");
                lru.AddProject(file);
            }
            // Ten files added with a limit of eight keep 2.md to 9.md, with the last one added,
            // 9.md, at index 0.
            Assert.Equal(8, lru.Count);
            Assert.EndsWith("9.md", lru.Items[0]);

            File.Delete(Path.Combine(folder, "9.md"));
            lru = RecentlyUsedFiles.GetInstance();
            // With 9.md deleted, the list reports seven entries and 8.md moves to the front.
            Assert.Equal(7, lru.Count);
            Assert.EndsWith("8.md", lru.Items[0]);
        }

        [Fact]
        public void SettingsAreSavedAndLoadedWithPageSettings()
        {
            // Loading first brings every other setting from the store, so Save writes them back
            // unchanged.
            AppSettings.Load();
            AppSettings.Reset = false;
            AppSettings.FontName = "Mono";
            AppSettings.FontSize = 21;
            AppSettings.TemplateName = "retro";
            AppSettings.HTMLDocument.BorderLeft = 33;
            AppSettings.HTMLDocument.Header.TextLeft = "[title]";
            AppSettings.Save();

            // Clearing the values in memory before Load shows that they come back from storage,
            // including nested page settings.
            AppSettings.FontName = "";
            AppSettings.HTMLDocument.BorderLeft = 1;
            AppSettings.HTMLDocument.Header.TextLeft = "";
            AppSettings.Load();

            Assert.Equal("Mono", AppSettings.FontName);
            Assert.Equal(21, AppSettings.FontSize);
            Assert.Equal("retro", AppSettings.TemplateName);
            Assert.Equal(33, AppSettings.HTMLDocument.BorderLeft);
            Assert.Equal("[title]", AppSettings.HTMLDocument.Header.TextLeft);
        }

        [Fact]
        public void TemplatesAreListedSavedAndRestored()
        {
            // Sorted before comparing, since the order GetTemplates returns is not asserted.
            Assert.Equal(new[] { "github", "modest", "none", "retro", "w3css" }, TemplateLogic.GetTemplates().OrderBy(t => t));
            string shipped = TemplateLogic.GetTemplate("none");
            Assert.Contains("<!-- content -->", shipped);

            TemplateLogic.SaveTemplate("none", "<p>mine</p><!-- content -->");
            Assert.Equal("<p>mine</p><!-- content -->", TemplateLogic.GetTemplate("none"));
            // The editor preview renders sample markdown, which includes a level-one heading, into
            // the saved template.
            Assert.Contains("<h1>Heading 1</h1>", TemplateLogic.GenerateEditorPreview(TemplateLogic.GetTemplate("none")));

            TemplateLogic.RestoreTemplate("none");
            Assert.Equal(shipped, TemplateLogic.GetTemplate("none"));
        }

        [Fact]
        public void LoadReadsLatin1AndRefusesBinaryFiles()
        {
            string folder = TestEnv.NewFolder();
            string latin = Path.Combine(folder, "latin.md");
            // Code page 1252 writes ü and ß as single bytes that are not valid UTF-8, yet Load
            // must still return the same text.
            File.WriteAllBytes(latin, Encoding.GetEncoding(1252).GetBytes("Grüße"));
            var logic = new EditorLogic();
            Assert.Equal("Grüße", logic.Load(latin));
            Assert.Equal(latin, logic.FileName);

            string binary = Path.Combine(folder, "b.bin");
            File.WriteAllBytes(binary, new byte[] { 0x50, 0x4B, 0x03, 0x04, 0x01 });
            // A refused file must leave FileName pointing at the last file that loaded.
            Assert.Throws<BinaryFileException>(() => logic.Load(binary));
            Assert.Equal(latin, logic.FileName);
        }

        [Fact]
        public void SaveListsTheFilesBesideTheDocumentAndAFailedSaveStaysDirty()
        {
            var logic = new EditorLogic();
            // With no FileName there is no folder, so the list is empty.
            Assert.Empty(logic.GetFileList());

            string folder = TestEnv.NewFolder();
            File.WriteAllText(Path.Combine(folder, "other.md"), "x");
            logic.Dirty = true;
            // SaveAs writes the text, sets FileName and clears Dirty. GetFileList then lists the
            // other files in that folder, excluding the document itself.
            logic.SaveAs(Path.Combine(folder, "doc.md"), "Grüße");
            Assert.Equal("Grüße", File.ReadAllText(Path.Combine(folder, "doc.md")));
            Assert.False(logic.Dirty);
            Assert.Equal(new[] { "other.md" }, logic.GetFileList());

            // The "missing" folder does not exist, so the write fails with an IOException subtype.
            // Dirty must stay true and Saved false.
            var unsaved = new EditorLogic { FileName = Path.Combine(folder, "missing", "doc.md"), Dirty = true };
            Assert.ThrowsAny<IOException>(() => unsaved.Save("text"));
            Assert.True(unsaved.Dirty);
            Assert.False(unsaved.Saved);
        }

        [Fact]
        public void ClosingLetterOnlyBeforeBlankOrCloser()
        {
            var logic = new EditorLogic();
            // A closer is offered when nothing follows the opening bracket, or when a closing
            // character follows. Nothing is offered before a letter, or for a character that opens
            // nothing.
            Assert.Equal(")", logic.GetClosingLetter("("));
            Assert.Equal("]", logic.GetClosingLetter("[", ")"));
            Assert.Null(logic.GetClosingLetter("(", "x"));
            Assert.Null(logic.GetClosingLetter("a"));
        }

        [Fact]
        public void KeyCheckAsShippedIsLiteAndRefusesAWrongKey()
        {
            var keys = KeyLogic.GetInstance();
            // A made-up key is refused, and the unregistered title ends in "Lite".
            Assert.False(keys.Register("Someone", "1-2-3"));
            Assert.False(keys.IsRegistered());
            Assert.EndsWith("Lite", keys.GetTitle());
        }

        [Fact]
        public void LinksAndImagesAreWrittenAsMarkdownOrHtml()
        {
            // With the fourth argument false the link is markdown with a quoted title. With it
            // true the link is an HTML anchor carrying the rel value, and empty text falls back to
            // the URL.
            Assert.Equal("[Text](http://x.org \"T\")", MarkdownEditorHelper.GenerateLink("Text", "http://x.org", "T", false, "", false));
            Assert.Equal("<a href=\"http://x.org\" target=\"_blank\" rel=\"nofollow\">http://x.org</a>", MarkdownEditorHelper.GenerateLink("", "http://x.org", "", true, "nofollow", false));
            Assert.Equal("![alt](a.png \"t\")", MarkdownEditorHelper.GenerateImage("a.png", "alt", "t"));
            // Paths come back in order of appearance, from both markdown images and img src
            // attributes. A title after the path is dropped, while parentheses inside the path, as
            // in y(2).png, are kept.
            Assert.Equal(new[] { "a.png", "b/c.jpg" }, MarkdownEditorHelper.GetImageFilesFromText("![](a.png)\ntext ![x](b/c.jpg)"));
            Assert.Equal(new[] { "x-1.png", "y(2).png", "p.png", "q.png" },
                MarkdownEditorHelper.GetImageFilesFromText("![a](x-1.png) ![b](y(2).png \"t\")\n<img src=\"p.png\"> <img alt=\"\" src=\"q.png\">"));
        }

        [Fact]
        public void ImageLogicScalesNumbersAndSavesImages()
        {
            var logic = new ImageLogic();
            // 50 * 100 / 200 = 25: the other side is scaled in the same ratio.
            Assert.Equal(25, logic.GetYForX(200, 100, 50));

            string folder = TestEnv.NewFolder();
            // An empty folder gives "1"; once 1.png exists the next name is "2".
            Assert.Equal("1", logic.GetNextFileName(folder));
            using (var bitmap = new Bitmap(40, 20))
            {
                // Saved at 20 by 10 from a 40 by 20 bitmap, so reading it back gives a width of
                // 20.
                logic.SaveImage(bitmap, Path.Combine(folder, "1.png"), new Size(20, 10));
            }
            Assert.Equal("2", logic.GetNextFileName(folder));
            using (var photo = new Bitmap(6000, 6000))
            {
                // Only checks that a large 6000 by 6000 image yields save information with a
                // non-negative PNG size.
                Assert.True(logic.GetImageSaveInfo(photo, new Size(60, 60)).PngSize >= 0);
            }
            using (var saved = ImageLogic.LoadImageNoLock(Path.Combine(folder, "1.png")))
            {
                Assert.Equal(20, saved.Width);
            }
        }
    
        [Fact]
        public void CompletionOffersTagsWithTheirAttributesAndValues()
        {
            var tags = new DALogic.AutoFillTags.AutoFillTags();
            // Tag data: img must offer src, target must offer _blank, and src must have no preset
            // values.
            var img = tags.ListOfHTMLTags.Find(t => t.Tag == "img");
            Assert.Contains(img.AttributeList, a => a.Tag == "src");
            var target = tags.ListOfHTMLAttributes.Find(a => a.Tag == "target");
            Assert.Contains(target.ValueList, v => v.Value == "_blank");
            Assert.Empty(tags.ListOfHTMLAttributes.Find(a => a.Tag == "src").ValueList);
        }
    }
}
