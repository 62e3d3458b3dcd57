/*
 * Describes function_variables, a hidden void function in the Function category. It holds a
 * declaration string, a return type and multi-line input variables. The two single-line arguments
 * match the two %var% in its message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJob.Language.Interfaces;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class FunctionVariables : FunctionSkeleton
    {
        public FunctionVariables()
        {
            FunctionName = "function_variables";
            DesignName = "Declare Variables";
            DesignMessage = "Delaration: %var%\nReturn type: %var%";
            DesignComment = "for every variable replace with %var%";
            Catagory = DesignCatagory.Function;
            Hidden = true;
            ReturnType = typeof(void);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            arg.StartingValue = "";
            // The declaration starts as an empty string, and DisableFunctions is set so that
            // functions can't fill it, only variables.
            arg.DisableFunctions = true;
            args.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(Type);
            // The return type argument holds a Type value and starts as typeof(void). The input
            // variables that follow are typed IDeclaredVariable and are multi-line.
            arg.StartingValue = typeof(void);
            args.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(IDeclaredVariable);
            arg.DesignName = "Input Variables";
            arg.MultiLine = true;
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
