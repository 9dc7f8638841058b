/*
 * Adds no behaviour: both constructors hand the message and optional inner exception to
 * ApplicationUserException.
 */
namespace IxmeRa.Stdlib.Persistence
{
    using System;

    public class PersistenceException : ApplicationUserException
    {
        public PersistenceException(string message)
            : base(message)
        { }

        public PersistenceException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
