/*
 * Holds three text slots (left, middle and right) and copies them to and from an XML element. The
 * caller passes in the element name, so the same class can store a header and a footer side by
 * side under different names.
 */
using System.Xml;
using PdfSharp.Drawing;

namespace GardaTra.Logic
{
    public class HeaderFooterOptions
    {
        #region Properties

        public string TextLeft { get; set; }
        public string TextMiddle { get; set; }
        public string TextRight { get; set; }
        #endregion

        #region Constructors
        public HeaderFooterOptions()
        {
            TextLeft = "";
            TextMiddle = "";
            TextRight = "";
        }

        #endregion

        /// <summary>
        /// Appends the new element to content before filling it, then returns it. Each text becomes
        /// a child named textleft, textmiddle or textright, and each child is written even when its
        /// text is empty.
        /// </summary>
        public XmlElement AddDocInfoToXML(XmlDocument document, XmlElement content, string elementText)
        {
            XmlElement headerfooter = document.CreateElement(elementText);
            content.AppendChild(headerfooter);

            XmlElement textleft = document.CreateElement("textleft");
            textleft.InnerText = this.TextLeft;
            headerfooter.AppendChild(textleft);

            XmlElement textmiddle = document.CreateElement("textmiddle");
            textmiddle.InnerText = this.TextMiddle;
            headerfooter.AppendChild(textmiddle);

            XmlElement textright = document.CreateElement("textright");
            textright.InnerText = this.TextRight;
            headerfooter.AppendChild(textright);

            return headerfooter;
        }

        /// <summary>
        /// Reads the three children by name. A missing child keeps the current value, so a partial
        /// element only updates the texts it holds.
        /// </summary>
        public void ReadDocInfoFromXML(XmlNode headerfooter)
        {
            XmlElement textleft = headerfooter["textleft"];
            if (textleft != null)
            {
                this.TextLeft = textleft.InnerText;
            }

            XmlElement textmiddle = headerfooter["textmiddle"];
            if (textmiddle != null)
            {
                this.TextMiddle = textmiddle.InnerText;
            }

            XmlElement textright = headerfooter["textright"];
            if (textright != null)
            {
                this.TextRight = textright.InnerText;
            }
        }

    }
}
