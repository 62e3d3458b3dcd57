/*
 * Declares the designer step that yields an IDeclaredVariable from a name and a type. Both
 * arguments have DisableFunctions set and a starting value, so a new step starts with "var_name"
 * and void.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language.Interfaces;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Creates a function variable.
    /// </summary>
    public class CreateFunctionVariable : FunctionSkeleton
    {
        public CreateFunctionVariable()
        {
            this.FunctionName = "create_function_variable";
            this.DesignName = "Create Variable";
            this.DesignMessage = "%var% -> %var%";
            this.DesignComment = "In case the variable name is not accepted the name will be changed to unaccepted_var";

            this.Catagory = DesignCatagory.Function;
            this.ReturnType = typeof(IDeclaredVariable);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            // The first argument is the variable's name and the second is its type, one for each
            // of the two %var% markers in "%var% -> %var%".
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(String);
            arg.StartingValue = "var_name";
            arg.DisableFunctions = true;
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(Type);
            arg.DisableFunctions = true;
            // This starting value is the Type object for void, held as data; it is separate from
            // ReturnType, which states that the step yields an IDeclaredVariable.
            arg.StartingValue = typeof(void);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
