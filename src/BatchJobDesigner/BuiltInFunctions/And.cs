/*
 * Logical AND built-in: combines its two boolean arguments with && and returns the result boxed as
 * object.
 */
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class And : FuncSameTwoArg<bool>
    {

        public override object ExecuteCode()
        {
            return FirstArg && SecondArg;
        }
    }
}
