/*
 * Holds one outline heading: its text, zero-based line number and level, which is the count of
 * leading '#' marks. Compare matches items on all three values, and GetVisibleText and ImageIndex
 * derive display forms from the level.
 */
using System.Collections.Generic;

namespace MarkdownEditLogic.DocumentOutline
{
    public class DocumentOutlineItem
    {
        public string Text { get; set; }
        public int Line { get; set; }
        public int Level { get; set; }

        private List<DocumentOutlineItem> _children = new List<DocumentOutlineItem>();

        public DocumentOutlineItem()
        {
            Text = "";
            Line = -1;
            Level = 0;
        }

        public DocumentOutlineItem(string text, int line)
        {
            Text = text;
            Line = line;
        }

        /// <summary>
        /// Equal only when text, line and level all match, so a moved or renamed heading counts as
        /// different.
        /// </summary>
        public bool Compare(DocumentOutlineItem item)
        {
            if(Text == item.Text)
            {
                if(Line == item.Line)
                {
                    if(Level == item.Level)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public string GetVisibleText()
        {
            string txt = "";
            // Indents by one space per level, so level 3 with text "Intro" gives "   Intro".
            for(int i=0;i< Level;i++)
            {
                txt += " ";
            }
            txt += Text;
            return txt;
        }

        public int ImageIndex
        {
            get
            {
                // Level 1 maps to index 0; a level-0 item, as the default constructor makes, gives
                // -1.
                return Level - 1;
            }
        }
    }
}
