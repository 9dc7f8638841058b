/*
 * Holds text read from XML mixed content: plain text nodes and nobreak children are kept in one
 * list in document order. ToString joins that list into a single string, trims its outer ends,
 * doubles its line breaks and caches the result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using IxmeRa.Stdlib.CodeGenerator;

namespace IxmeRa.XML
{
    /// <summary>
    /// Describes a text string with embedded formatting
    /// </summary>
    public class FormattedStringDefinition
    {
        public class StringElementBase
        {
            public virtual void TrimStart()
            {
            }
            public virtual void TrimEnd()
            {
            }
        }

        public class StringElement : StringElementBase
        {
            public string Text;

            public StringElement(string text)
            {
                Text = text.Replace("\t", "");
            }

            public override string ToString()
            {
                return Text;
            }

            public override void TrimStart()
            {
                Text = Text.TrimStart(new char[] { '\n', '\r', '\t' });
            }

            public override void TrimEnd()
            {
                Text = Text.TrimEnd(new char[] { '\n', '\r', '\t' });
            }
        }

        public class FormattedStringsDefinition<T> : IEnumerable<FormattedStringDefinition> where T : FormattedStringElement, new()
        {
            FormattedStringDefinition _sb;

            public FormattedStringsDefinition()
            {
            }

            public FormattedStringsDefinition(FormattedStringDefinition sb)
            {
                _sb = sb;
            }

            public void Add(FormattedStringDefinition se)
            {
                // The serializer passes each deserialized nobreak child here. Wrapping it in T
                // appends it to the owning definition's list, so it keeps its place among the text
                // nodes.
                _sb.al.Add(new T() { _sd = se });
            }

            public IEnumerator<FormattedStringDefinition> GetEnumerator()
            {
                throw new NotImplementedException();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        public class FormattedStringElement : StringElementBase
        {
            internal FormattedStringDefinition _sd;
        }

        [XmlText]
        public string Text
        {
            get
            {
                return null;
            }

            set
            {
                al.Add(new StringElement(value));
            }
        }

        string str;

        [Stdlib.CodeGenerator.Include]
        public string StringOnly
        {
            get
            {
                return ToString();
            }
            set
            {
                str = value;
            }
        }

        public override string ToString()
        {
            // The string is built once and cached in str, and a value assigned through StringOnly
            // is returned unchanged. The trims change the first and last elements in place, and
            // they do nothing when that element is a nobreak entry.
            if (str == null)
            {
                if (al.Count > 0)
                {
                    al[0].TrimStart();
                    al[al.Count - 1].TrimEnd();
                }

                str = "";

                foreach (StringElementBase se in al)
                    str += se.ToString();

                // Each CRLF becomes two, so "a\r\nb" yields "a\r\n\r\nb". A nobreak part, which
                // ends in CRLF, is therefore followed by an empty line.
                str = str.Replace("\r\n", "\r\n\r\n");
            }
            return str;
        }


        protected readonly List<StringElementBase> al = new List<StringElementBase>();

        public class NoBreakStringElement : FormattedStringElement
        {
            public override string ToString()
            {
                return _sd.ToString().Replace(' ', '\xA0') + "\r\n";
            }
        }

        [XmlElement("nobreak")]
        public FormattedStringsDefinition<NoBreakStringElement> NoBreak
        {
            get
            {
                // A new wrapper is returned on each read. It holds no items of its own and
                // forwards every Add to this definition's list.
                return new FormattedStringsDefinition<NoBreakStringElement>(this);
            }
        }
    }
}
