/*
 * Builds the XmlSerializer used for all reading and writing; each call creates a new serializer.
 */
using System;
using Verify = IxmeRa.Stdlib.Testing.Verify;
using System.Xml.Serialization;

namespace IxmeRa.Stdlib
{
	public class XMLHelpers
	{
		public static XmlSerializer CreateSerializer(Type t)
		{
            return new XmlSerializer(t);
		}
	}
}
