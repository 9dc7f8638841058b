/*
 * Reads the GuidAttribute declared on a type and parses its string into a Guid, the interface ID
 * EventSink passes to FindConnectionPoint.
 */
using System;
using System.Runtime.InteropServices;

namespace IxmeRa.Stdlib.COM
{
	/// <include file='../IxmeRa-CodeDoc.xml' path='doc/GUID/class'/>
	public class GUID
	{
		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/GUID/GetInterfaceGUID/method'/>
		public static Guid GetInterfaceGUID(Type t)
		{
            GuidAttribute guidattr = (GuidAttribute)Attribute.GetCustomAttribute(t, typeof(GuidAttribute));
            return new Guid(guidattr.Value);
		}

    }
}
