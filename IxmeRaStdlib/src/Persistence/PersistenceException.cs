/*
 * Exception type for persistence failures, with message-only and inner-exception constructors.
 */
using System;

namespace Persistence
{
	public class PersistenceException : Exception
	{
		public PersistenceException(string message)
			: base(message)
		{
		}
		public PersistenceException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
