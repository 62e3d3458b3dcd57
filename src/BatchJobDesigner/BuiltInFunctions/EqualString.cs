/*
 * Script function that compares two strings with String.Equals, which is ordinal and
 * case-sensitive; a null first argument throws NullReferenceException.
 */
using System;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class EqualString : FuncSameTwoArg<String>
    {
        public override object ExecuteCode()
        {
            return FirstArg.Equals(SecondArg);
        }
    }    
}
