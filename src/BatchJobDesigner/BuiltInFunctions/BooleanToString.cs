/*
 * Turns its boolean argument into text with Convert.ToString, which gives "True" or "False".
 */
using System;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class BooleanToString : FuncSameOneArg<bool>
    {
        public override object ExecuteCode()
        {
            return Convert.ToString(this.FirstArg);
        }
    }
}
