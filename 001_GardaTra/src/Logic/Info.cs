/*
 * Holds document metadata (title, author, creator, subject, keywords and a file name) and writes
 * it to, or reads it from, a DocInfo element in an XML document. Only the first five values take
 * part in the XML exchange; Filename is neither written nor read.
 */
using System.Xml;

namespace GardaTra.Logic
{
    public class Info
    {
        #region Properties
        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// Gets or sets the author.
        /// </summary>
        public string Author { get; set; }
        /// <summary>
        /// Gets or sets the creator.
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// Gets or sets the subject.
        /// </summary>
        public string Subject { get; set; }
        /// <summary>
        /// Gets or sets the Keywords.
        /// </summary>
        public string Keywords { get; set; }
        /// <summary>
        /// Gets or sets the filename.
        /// </summary>
        public string Filename { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Starts every field as an empty string, so a fresh instance writes empty elements.
        /// </summary>
        public Info()
        {
            Title = "";
            Author = "";
            Creator = "";
            Subject = "";
            Keywords = "";
            Filename = "";
        }

        /// <summary>
        /// Sets only the five metadata fields; Filename is left unset and so stays null.
        /// </summary>
        public Info(string title, string author, string creator, string subject, string keywords)
        {
            this.Title = title;
            this.Author = author;
            this.Creator = creator;
            this.Subject = subject;
            this.Keywords = keywords;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Creates a DocInfo element and appends it to content first. It then adds title, author,
        /// creator, subject and keywords children in that order, and returns the element so the
        /// caller can attach more children.
        /// </summary>
        public XmlElement AddDocInfoToXML(XmlDocument document, XmlElement content)
        {
            XmlElement docInfo = document.CreateElement("DocInfo");
            content.AppendChild(docInfo);

            XmlElement title = document.CreateElement("title");
            title.InnerText = this.Title;
            docInfo.AppendChild(title);

            XmlElement author = document.CreateElement("author");
            author.InnerText = this.Author;
            docInfo.AppendChild(author);

            XmlElement creator = document.CreateElement("creator");
            creator.InnerText = this.Creator;
            docInfo.AppendChild(creator);

            XmlElement subject = document.CreateElement("subject");
            subject.InnerText = this.Subject;
            docInfo.AppendChild(subject);

            XmlElement keywords = document.CreateElement("keywords");
            keywords.InnerText = this.Keywords;
            docInfo.AppendChild(keywords);

            return docInfo;
        }

        /// <summary>
        /// Looks up each child by name on the given node. A missing child leaves the matching
        /// property unchanged, and extra children are ignored. When several children share a name,
        /// the indexer returns the first one, so only that one is used.
        /// </summary>
        public void ReadDocInfoFromXML(XmlNode docInfos)
        {
            XmlElement title = docInfos["title"];
            if (title != null)
            {
                this.Title = title.InnerText;
            }

            XmlElement author = docInfos["author"];
            if (author != null)
            {
                this.Author = author.InnerText;
            }

            XmlElement creator = docInfos["creator"];
            if (creator != null)
            {
                this.Creator = creator.InnerText;
            }

            XmlElement subject = docInfos["subject"];
            if (subject != null)
            {
                this.Subject = subject.InnerText;
            }

            XmlElement keywords = docInfos["keywords"];
            if (keywords != null)
            {
                this.Keywords = keywords.InnerText;
            }
        }

        #endregion
    }
}
