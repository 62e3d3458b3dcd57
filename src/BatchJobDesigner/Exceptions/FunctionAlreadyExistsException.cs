/*
 * Exception type with no message or data of its own, only a parameterless constructor.
 */
using System;

namespace Pelrivex.BatchJobDesigner.Exceptions
{
    public class FunctionAlreadyExistsException:System.Exception
    {
        public FunctionAlreadyExistsException()
        {
        }
    }
}
