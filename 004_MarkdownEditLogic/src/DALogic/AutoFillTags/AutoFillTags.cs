/*
 * Holds fixed tables of HTML tags, the attributes each tag takes and the values some attributes
 * offer, and turns them into completion lists. The constructor builds two lists from the static
 * tables: one entry per tag, with its own attributes plus the global ones, and one entry per
 * distinct attribute name across all tags. Attribute values are looked up by attribute name alone,
 * so the same values appear wherever that attribute does. The small data classes carry these
 * entries and the text and caret position of a finished completion.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DALogic.AutoFillTags
{
    /// <summary>
    /// What a completion value stands for.
    /// </summary>
    public enum TagType
    {
        Tag,
        Attribute,
        Value,
        Image
    }

    /// <summary>
    /// A value an attribute can take.
    /// </summary>
    public class AutoFillAttributeValue
    {
        public AutoFillAttributeValue(string value, TagType tagType, string description)
        {
            Value = value;
            TagType = tagType;
            Description = description;
        }

        public string Value { get; }

        public TagType TagType { get; }

        public string Description { get; }
    }

    /// <summary>
    /// An attribute with the values it offers.
    /// </summary>
    public class AutoFillHTMLAttribute
    {
        public AutoFillHTMLAttribute(string tag, params string[] values)
        {
            Tag = tag;
            // Every value is marked TagType.Value with an empty description; passing no values
            // gives an empty list.
            ValueList = values.Select(v => new AutoFillAttributeValue(v, TagType.Value, "")).ToList();
        }

        public string Tag { get; }

        public List<AutoFillAttributeValue> ValueList { get; }
    }

    /// <summary>
    /// An HTML tag with its attributes.
    /// </summary>
    public class AutoFillHTMLTag
    {
        public AutoFillHTMLTag(string tag, List<AutoFillHTMLAttribute> attributeList)
        {
            Tag = tag;
            AttributeList = attributeList;
        }

        public string Tag { get; }

        public List<AutoFillHTMLAttribute> AttributeList { get; }
    }

    /// <summary>
    /// The text a completion inserted and where in it the caret goes.
    /// </summary>
    public class AutoFillEventArgs : EventArgs
    {
        public AutoFillEventArgs(string completionText, int carretPos)
        {
            CompletionText = completionText;
            CarretPos = carretPos;
        }

        public string CompletionText { get; }

        public int CarretPos { get; }
    }

    /// <summary>
    /// The common HTML5 tags with their usual attributes and attribute values.
    /// </summary>
    public class AutoFillTags
    {
        /// <summary>
        /// Added to every tag and to the overall attribute list.
        /// </summary>
        private static readonly string[] Global = { "id", "class", "style", "title", "lang" };

        /// <summary>
        /// The attributes a tag takes besides the global ones; an empty array means the tag gets
        /// only the global ones.
        /// </summary>
        private static readonly Dictionary<string, string[]> Tags = new Dictionary<string, string[]>
        {
            { "!DOCTYPE", new string[0] }, { "html", new[] { "lang" } }, { "head", new string[0] }, { "body", new string[0] },
            { "div", new string[0] }, { "span", new string[0] }, { "p", new string[0] }, { "br", new string[0] }, { "hr", new string[0] },
            { "h1", new string[0] }, { "h2", new string[0] }, { "h3", new string[0] }, { "h4", new string[0] }, { "h5", new string[0] }, { "h6", new string[0] },
            { "a", new[] { "href", "target", "rel", "download" } }, { "img", new[] { "src", "alt", "width", "height", "srcset" } },
            { "ul", new string[0] }, { "ol", new[] { "start", "type" } }, { "li", new string[0] },
            { "table", new string[0] }, { "thead", new string[0] }, { "tbody", new string[0] }, { "tr", new string[0] },
            { "th", new[] { "colspan", "rowspan" } }, { "td", new[] { "colspan", "rowspan" } },
            { "b", new string[0] }, { "i", new string[0] }, { "strong", new string[0] }, { "em", new string[0] }, { "code", new string[0] },
            { "pre", new string[0] }, { "blockquote", new[] { "cite" } }, { "sup", new string[0] }, { "sub", new string[0] },
            { "audio", new[] { "src", "controls", "autoplay", "loop" } }, { "video", new[] { "src", "controls", "autoplay", "loop", "poster", "width", "height" } },
            { "source", new[] { "src", "type" } }, { "iframe", new[] { "src", "width", "height" } },
            { "form", new[] { "action", "method" } }, { "input", new[] { "type", "name", "value", "src" } }, { "button", new[] { "type" } },
            { "details", new string[0] }, { "summary", new string[0] }, { "figure", new string[0] }, { "figcaption", new string[0] }
        };

        /// <summary>
        /// Keyed by attribute name, not by tag: "type" offers the same seven values on ol, source,
        /// input and button.
        /// </summary>
        private static readonly Dictionary<string, string[]> Values = new Dictionary<string, string[]>
        {
            { "target", new[] { "_blank", "_self", "_parent", "_top" } },
            { "rel", new[] { "nofollow", "noopener", "noreferrer", "external" } },
            { "type", new[] { "text", "checkbox", "radio", "submit", "button", "video/mp4", "audio/mpeg" } },
            { "method", new[] { "get", "post" } },
            { "lang", new[] { "en", "de" } }
        };

        public AutoFillTags()
        {
            // Each attribute name appears once: "src" is listed by img, audio, video, source,
            // iframe and input but gives one entry, and Global adds names that no tag lists, such
            // as "id".
            ListOfHTMLAttributes = Tags.Values.SelectMany(a => a).Concat(Global).Distinct().Select(NewAttribute).ToList();
            // A tag's own attributes come before the global ones and duplicates are dropped, so
            // html gives lang, id, class, style, title. NewAttribute runs again for each tag, so
            // no two tags share an attribute object, and none is shared with ListOfHTMLAttributes.
            ListOfHTMLTags = Tags.Select(t => new AutoFillHTMLTag(t.Key, t.Value.Concat(Global).Distinct().Select(NewAttribute).ToList())).ToList();
        }

        public List<AutoFillHTMLTag> ListOfHTMLTags { get; }

        public List<AutoFillHTMLAttribute> ListOfHTMLAttributes { get; }

        private static AutoFillHTMLAttribute NewAttribute(string name)
        {
            string[] values;
            // An attribute with no entry in Values, such as "href", gets an empty value list.
            return new AutoFillHTMLAttribute(name, Values.TryGetValue(name, out values) ? values : new string[0]);
        }
    }
}
