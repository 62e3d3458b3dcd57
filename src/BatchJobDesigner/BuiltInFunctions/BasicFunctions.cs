/*
 * Simple built-in functions on the one- and two-argument base classes: printing a string to the
 * console and returning null, joining two strings, taking the file-name part of a path, and
 * pairing a string key with any value.
 */
using System;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class Print : FuncSameOneArg<string>
    {
        public override object ExecuteCode()
        {
            Console.WriteLine(FirstArg);
            return null;
        }
    }

    public class Concatenate : FuncSameTwoArg<string>
    {
        public override object ExecuteCode()
        {
            return FirstArg + SecondArg;
        }
    }

    public class GetFileName : FuncSameOneArg<string>
    {
        public override object ExecuteCode()
        {
            return System.IO.Path.GetFileName(FirstArg);
        }

    }

    public class CreateKeyValue : FuncTwoArg
    {
        public override object ExecuteCode()
        {
            // The first argument must be a string or null; any other type makes the cast throw
            // InvalidCastException.
            return new System.Collections.Generic.KeyValuePair<string, object>((string)FirstArg, SecondArg);
        }
    }
}
