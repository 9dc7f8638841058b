/*
 * Exception that stores its trailing arguments in Data as alternating key and value pairs.
 */
using System;

namespace IxmeRa.Stdlib
{
	public class IxmeRaException : ApplicationException
	{
		public IxmeRaException( String strMessage, params Object[] aoDataKeyValuePairs )
			: base( strMessage )
		{
			// Each loop step reads one pair, so the arguments ("id", 5) add a single entry keyed
			// "id".
			for( int a = 0; a < aoDataKeyValuePairs.Length; a += 2 )
			{
				Data.Add( aoDataKeyValuePairs[a], aoDataKeyValuePairs[a + 1] );
			}
		}
	}
}
