using System;
using System.Runtime.Serialization;

namespace Garvanex.Infrastructure.Exceptions
{
    /// <summary>
    /// An error the program reports to the user with its message.
    /// </summary>
    [Serializable]
    public class GarvanexException : Exception
    {
        public GarvanexException()
        {
        }

        public GarvanexException(string message)
            : base(message)
        {
        }

        public GarvanexException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected GarvanexException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
