/*
 * Reads an object of type T from XML held in a text reader, a string or a file, and writes one
 * back to a file. Every read goes through the two-argument Deserialise, so any failure is rethrown
 * as a single compiler-style message naming the file, line and column.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Verify = IxmeRa.Stdlib.Testing.Verify;

namespace IxmeRa.Stdlib
{
	public class ValidatingXMLReader<T> where T : class
	{
		private XmlTextReader reader;

		public T Deserialise(XmlTextReader fs)
        {
            return Deserialise(fs, null);
        }

		public T Deserialise(XmlTextReader fs, string filename)
		{
			reader = fs;
			// Clearing the resolver stops the reader from fetching external resources that the
			// document refers to.
			fs.XmlResolver = null;
			XmlSerializer s = XMLHelpers.CreateSerializer(typeof(T));
			try
			{
			    return (T)s.Deserialize(XmlReader.Create(fs, new XmlReaderSettings()));
			}
			catch (Exception ex)
			{
                // The position comes from fs after the failure, giving for example "C:\a.xml
                // (12,5) : error: ...". When filename is null, which is the case for the string
                // overload, the name part is empty.
                throw new Exception(string.Format("{3} ({1},{2}) : error: {0}", ex.InnerException.Message, fs.LineNumber, fs.LinePosition, filename));
			}
		}

		private void s_UnknownNode(string filename, XmlNodeEventArgs e)
		{
			Verify.Fail(string.Format("Unknown node tagname {0} in XML at line {1}", e.Name, e.LineNumber));
		}

		private void s_UnknownElement(string filename, XmlElementEventArgs e)
		{
			Verify.Fail(string.Format(" Unknown element {0} in XML", e.Element));
		}

		private void s_UnknownAttribute(string filename, XmlAttributeEventArgs e)
		{
			Verify.Fail(string.Format("Unknown attribute {0} in XML", e.Attr.Name));
		}

		public T Deserialise(string str)
        {
            return Deserialise(new XmlTextReader(new StringReader(str)));
        }

		public T DeserialiseFromFile(string path)
		{
            path = Path.GetFullPath(path);
            // The path is made absolute first so that error messages show the full path. The whole
            // file is read into memory before parsing.
            return Deserialise(new XmlTextReader(new StringReader(File.ReadAllText(path))), path);
		}

        public void SerialiseToFile(string str, T t)
        {
            str = System.IO.Path.GetFullPath(str);
            // Disposing the writer flushes and closes the file. An existing file at that path is
            // overwritten.
            using (XmlTextWriter reader = new XmlTextWriter(str, Encoding.Default))
            {
                XMLHelpers.CreateSerializer(typeof(T)).Serialize(reader, t);
            }

        }
	}
}
