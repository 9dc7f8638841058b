/*
 * An ApplicationException for user-facing messages, with an optional inner exception and a flag
 * recording whether it was displayed.
 */
using System;

namespace IxmeRa.Stdlib
{
	public class ApplicationUserException : ApplicationException
	{
		/// <summary>
		/// Starts false for each new instance, and neither constructor changes it.
		/// </summary>
		public bool AlreadyShownToUser = false;

		public ApplicationUserException(string strMessage)
			: base(strMessage)
		{
		}

		public ApplicationUserException(string strMessage, Exception inner)
			: base(strMessage, inner)
		{
		}
	}
}
