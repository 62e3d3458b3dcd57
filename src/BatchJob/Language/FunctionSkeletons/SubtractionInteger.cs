/*
 * Describes the integer subtraction designer block, which takes two int arguments and gives an int
 * result, shown as "%var% - %var%". The arguments fill the left and right markers of DesignMessage
 * in the order they are added.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Performs integer subtraction.
    /// </summary>
    public class SubtractionInteger : FunctionSkeleton
    {
        public SubtractionInteger()
        {
            // Unlike most other FunctionName values, this one is upper case. It is kept exactly
            // as written.
            this.FunctionName = "INTEGER_SUBTRACTION";
            this.DesignName = "Subtraction";
            this.DesignMessage = "%var% - %var%";
            this.DesignComment = "for instance: 1 - 1 = 0";

            this.Catagory = DesignCatagory.Arithmetic;
            this.ReturnType = typeof(int);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            // Both arguments have the same type, so only their position tells them apart.
            // Following the DesignComment, 1 - 1 gives 0.
            arg.InputType = typeof(int);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(int);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
