/*
 * Holds the settings for the left page margin: a text, whether to print a puncher mark, and which
 * fold-mark layout to use. It stores them in a LeftBoderOptions element and restores them from
 * one, turning the flag and the enum into text on the way out and back again on the way in.
 */
using PdfSharp.Drawing;
using System.Xml;
using System;

namespace GardaTra.Logic
{
    public class LeftBorderOptions
    {
        #region Properties

        public string Text { get; set; }
        public bool PrintPuncherMark { get; set; }
        public DINType PrintFoldMarks { get; set; }
        #endregion

        #region Constructors
        public LeftBorderOptions()
        {
            Text = "";
            PrintPuncherMark = false;
            PrintFoldMarks = DINType.none;
        }

        #endregion

        /// <summary>
        /// Writes the flag as "True" or "False" and the fold-mark type as its integer value rather
        /// than its name.
        /// </summary>
        public XmlElement AddDocInfoToXML(XmlDocument document, XmlElement content)
        {
            XmlElement docInfo = document.CreateElement("LeftBoderOptions");
            content.AppendChild(docInfo);

            XmlElement text = document.CreateElement("text");
            text.InnerText = this.Text;
            docInfo.AppendChild(text);

            XmlElement printpunchermark = document.CreateElement("printpunchermark");
            printpunchermark.InnerText = this.PrintPuncherMark.ToString();
            docInfo.AppendChild(printpunchermark);

            XmlElement foldmarks = document.CreateElement("foldmarks");
            foldmarks.InnerText = ((int)this.PrintFoldMarks).ToString();
            docInfo.AppendChild(foldmarks);

            return docInfo;
        }

        /// <summary>
        /// Convert.ToBoolean needs "True" or "False" in any letter case, and Convert.ToInt32 needs
        /// a number; other text makes them throw a FormatException, and fields read before that
        /// point stay changed. Casting an integer that matches no DINType member does not fail and
        /// stores the raw value.
        /// </summary>
        public void ReadDocInfoFromXML(XmlNode leftBorderOpt)
        {
            XmlElement text = leftBorderOpt["text"];
            if (text != null)
            {
                this.Text = text.InnerText;
            }

            XmlElement printpunchermark = leftBorderOpt["printpunchermark"];
            if (printpunchermark != null)
            {
                this.PrintPuncherMark = Convert.ToBoolean(printpunchermark.InnerText);
            }

            XmlElement foldmarks = leftBorderOpt["foldmarks"];
            if (foldmarks != null)
            {
                this.PrintFoldMarks = (DINType)Convert.ToInt32(foldmarks.InnerText);
            }
        }
    }
}
