/*
 * Always throws an Exception carrying the string argument as its message; it never returns.
 */
using System;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class FailSegment : BaseFunctions.FuncSameOneArg<string>
    {
        protected override void OnLoad()
        {
            
        }
        public override object ExecuteCode()
        {
            throw new Exception(FirstArg);
        }
    }
}
