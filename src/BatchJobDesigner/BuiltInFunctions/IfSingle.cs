/*
 * Works as a conditional: when the first argument is true, it executes and returns the first entry
 * of argument 1; otherwise it does the same with argument 2.
 */
using System.Linq;
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class IfSingle : BaseFunctions.FuncThreeArg
    {
        public override object ExecuteCode()
        {
            // Get the first value
            if ((bool)FirstArg)
            {
                if (Args[1].ReturnableList.Count > 0)
                    return Args[1].First.Execute();
            }
            else
            {
                if (Args[2].ReturnableList.Count > 0)
                    return Args[2].First.Execute();
            }

            // Reached when the chosen branch has no entries, so an empty branch yields null.
            return null;
        }
    }
}
