/*
 * Five exception types that each only pass a message and an inner exception to Exception, so
 * callers can catch failures by category and still keep the cause.
 */
using System;

namespace Comm.Library.AsposeHelper
{
    public class CustomNotFindFileException : Exception
    {
        /// <summary>
        /// The inner exception is kept as InnerException, so its type and stack trace stay
        /// available to the catcher.
        /// </summary>
        public CustomNotFindFileException(string message, Exception ex)
            : base(message, ex)
        {
        }
    }

    public class CustomOutofMemoryException : Exception
    {
        public CustomOutofMemoryException(string message, Exception ex)
            : base(message, ex)
        {
        }
    }

    public class CustomCastException : Exception
    {
        public CustomCastException(string message, Exception ex)
            : base(message, ex)
        {
        }
    }

    public class CustomXMLNoFindNodeException : Exception
    {
        public CustomXMLNoFindNodeException(string message, Exception ex)
            : base(message, ex)
        {
        }
    }

    public class CustomNullReferenceException : Exception
    {
        public CustomNullReferenceException(string message, Exception ex)
            : base(message, ex)
        {
        }
    }
}
