/*
 * Attribute holding one integer test case ID, read back through TestCaseID.
 */
using System;

namespace IxmeRa.Stdlib
{
	public class TCMAttribute : Attribute
	{
		int idTestCase;
		public TCMAttribute( int _idTestCase)
		{
			idTestCase = _idTestCase;
		}
		public int TestCaseID { get { return idTestCase; } }
	}
}
