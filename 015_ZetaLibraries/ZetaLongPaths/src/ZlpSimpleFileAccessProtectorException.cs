/*
 * Exception type that carries a message together with the exception that caused it.
 */
using System;

namespace ZetaLongPaths
{
    public class ZlpSimpleFileAccessProtectorException : Exception
    {
        public ZlpSimpleFileAccessProtectorException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
