/*
 * Exception type internal to this assembly for persistence errors, offering the standard
 * constructors plus one that rebuilds it during serialization.
 */
using System;
using System.Runtime.Serialization;

namespace CysaRio.AlmeLio.Persistence
{
    [Serializable]
    internal class PersistenceException : Exception
    {
        public PersistenceException()
        {
        }

        public PersistenceException(string message) : base(message)
        {
        }

        public PersistenceException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Paired with [Serializable] so the base exception state can be restored from serialized
        /// data.
        /// </summary>
        protected PersistenceException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
