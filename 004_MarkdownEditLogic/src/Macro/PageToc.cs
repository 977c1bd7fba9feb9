/*
 * Builds a table of contents from HTML heading lines and puts it in place of <!--pagetoc-->. Each
 * matched heading gets a numbered anchor inserted before its line and a list item linking to that
 * anchor, with nested ul lists following the heading levels.
 */
using System;
using System.Text;

namespace MarkdownEditLogic.Macro
{
    public class PageToc : AExportMacro
    {
        public PageToc()
        {
        }

        public override void DoProcess(ref StringBuilder input)
        {
            string[] lines = input.ToString().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);

            // Matches at most one heading per line, with the open and close tags on that line; the
            // content is kept as inner HTML in the link.
            System.Text.RegularExpressions.Regex regHeading = new System.Text.RegularExpressions.Regex("<h(?<level>[1,2,3,4,5])>(?<content>.+)<\\/h[1,2,3,4,5]>");

            int headerNr = 1;
            string result = "";
            int curLevel = 0;

            int prevLevel = 0;
            string ul = "";

            foreach (string line in lines)
            {
                //  read heading level
                System.Text.RegularExpressions.Match matchHeading = regHeading.Match(line);
                if (matchHeading.Success == true)
                {
                    string levelTxt = matchHeading.Groups["level"].Value;
                    string heading = matchHeading.Groups["content"].Value;

                    int newLevel = Convert.ToInt32(levelTxt);
                    // Closes one list per level dropped and opens one per level risen: h1, h2, h1
                    // gives an open, item 1, an open, item 2, a close, item 3.
                    if(prevLevel > newLevel)
                    {
                        int nrEndTags = prevLevel - newLevel;
                        for(int i=0;i< nrEndTags;i++)
                        {
                            ul += "</ul>" + Environment.NewLine;
                            curLevel--;
                        }
                    }
                    if(newLevel > prevLevel)
                    {
                        int nrEndTags = newLevel - prevLevel;
                        for (int i = 0; i < nrEndTags; i++)
                        {
                            ul += "<ul>" + Environment.NewLine;
                            curLevel++;
                        }
                    }

                    ul += "<li><a href=\"#" + headerNr.ToString() + "\">" + heading + "</a></li>"+ Environment.NewLine;
                    // Anchors are numbered from 1 in document order, matching each list item's
                    // href.
                    result += "<a name=\"" + headerNr.ToString() + "\"></a>" + Environment.NewLine;

                    headerNr++;
                    prevLevel = newLevel;
                }
                // Every line, heading or not, is copied with a newline, so the result ends with
                // one.
                result += line + Environment.NewLine;
            }

            // Closes the lists still open; in the h1, h2, h1 example curLevel ends at 1, adding
            // one close.
            for (int i = 0; i < curLevel; i++)
            {
                ul += "</ul>" + Environment.NewLine;
            }

            // Replaces the caller's builder through ref, since the text was rebuilt as a string.
            input = new StringBuilder(result);
            input.Replace(GetTag(), ul);
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_PageTocDesc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_PageToc;
        }

        public override string GetTag()
        {
            return "<!--pagetoc-->";
        }
    }
}
