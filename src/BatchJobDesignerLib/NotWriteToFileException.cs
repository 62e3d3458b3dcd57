/*
 * Exception type that carries only a message, passed on to the base Exception.
 */
using System;

namespace Pelrivex.BatchJobDesignerLib
{
    public class NotWriteToFileException : Exception
    {
        public NotWriteToFileException(string msg)
            : base(msg)
        {
        }
    }
}
