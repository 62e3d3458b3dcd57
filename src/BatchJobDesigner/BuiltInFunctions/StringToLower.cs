/*
 * Lowercases the string argument using the current culture's casing rules. A null argument throws
 * NullReferenceException.
 */
using System;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    [Serializable()]
    public class StringToLower : BaseFunctions.FuncSameOneArg<string>
    {
        public override object ExecuteCode()
        {
            string val = FirstArg;
            return val.ToLower();
        }
    }
}
