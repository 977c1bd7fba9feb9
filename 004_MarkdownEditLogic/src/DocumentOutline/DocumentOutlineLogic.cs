/*
 * Builds a heading outline from Markdown text and reports whether it changed since the last build.
 * UpdateList parses every line into a scratch list, and DifferenceCheck compares that list with
 * the published Items list item by item. Items is replaced and HasChanged set only when they
 * differ. HasChanged stays true until a caller resets it through its setter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MarkdownEditLogic.DocumentOutline
{
    public class DocumentOutlineLogic
    {
        private bool _hasChanged = false;

        private List<DocumentOutlineItem> _items = new List<DocumentOutlineItem>();
        private List<DocumentOutlineItem> _tempList = new List<DocumentOutlineItem>();

        public DocumentOutlineLogic()
        {
        }

        public void UpdateList(string content)
        {
            // Splits on CRLF and LF alike; line numbers count from 0 and include every line,
            // headings or not.
            string[] lines = content.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            int lineNr = 0;

            _tempList.Clear();

            foreach (string line in lines)
            {
                // Any line starting with '#' is a candidate; a bare "#" with no text fails the
                // regex, so GetItemForLine returns null and the line is skipped.
                if(line.StartsWith("#"))
                {
                    DocumentOutlineItem item = GetItemForLine(line);
                    if(item != null)
                    {
                        item.Line = lineNr;
                        _tempList.Add(item);
                    }
                    
                }
                lineNr++;
            }

            DifferenceCheck();
        }

        private void DifferenceCheck()
        {
            // A different count is already a change, so the items are not compared.
            if(_tempList.Count != _items.Count)
            {
                UpdateLists();
                return;
            }

            for(int i=0;i< _tempList.Count;i++)
            {
                DocumentOutlineItem item = _items[i];
                DocumentOutlineItem tempitem = _tempList[i];

                if(!item.Compare(tempitem))
                {
                    UpdateLists();
                    break;
                }
            }
        }

        private void UpdateLists()
        {
            _items.Clear();
            // Copies the references instead of sharing _tempList, because the next UpdateList
            // clears _tempList.
            foreach(var item in _tempList)
            {
                _items.Add(item);
            }
            _hasChanged = true;
        }

        private DocumentOutlineItem GetItemForLine(string line)
        {
            DocumentOutlineItem item = null;

            // For "## Setup", heading is "##" and text is " Setup", trimmed to "Setup", giving
            // level 2.
            System.Text.RegularExpressions.Regex regHeading = new System.Text.RegularExpressions.Regex("^(?<heading>#+)(?<text>.+)");
            System.Text.RegularExpressions.Match matchHeading = regHeading.Match(line);
            if (matchHeading.Success == true)
            {
                item = new DocumentOutlineItem();
                string value = matchHeading.Groups["heading"].Value.Trim();
                string text = matchHeading.Groups["text"].Value.Trim();
                item.Level = value.Length;
                item.Text = text;
            }

            return item;
        }

        public List<DocumentOutlineItem> Items
        {
            get
            {
                return _items;
            }
            set
            {
                _items = value;
            }
        }

        public bool HasChanged
        {
            get
            {
                return _hasChanged;
            }
            set
            {
                _hasChanged = value;
            }
        }
    }
}
