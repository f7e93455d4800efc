/*
 * Separate internal exception type for failed inserts, built like PersistenceException but
 * deriving directly from Exception, so catching PersistenceException does not catch it.
 */
using System;
using System.Runtime.Serialization;

namespace CysaRio.AlmeLio.Persistence
{
    [Serializable]
    internal class PersistenceInsertException : Exception
    {
        public PersistenceInsertException()
        {
        }

        public PersistenceInsertException(string message) : base(message)
        {
        }

        public PersistenceInsertException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected PersistenceInsertException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
