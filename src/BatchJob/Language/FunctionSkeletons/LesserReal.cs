/*
 * Declares the Logic-category less-than test for reals: two double arguments, left then right, and
 * a bool result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Fuction for checking if Real is lesser
    /// </summary>
    public class LesserReal : FunctionSkeleton
    {
        public LesserReal()
        {
            this.FunctionName = "is_real_lesser";
            this.DesignName = "Is Real lesser";
            this.DesignMessage = "%var% < %var%";
            this.DesignComment = "is left lesser than right real";

            this.Catagory = DesignCatagory.Logic;
            this.ReturnType = typeof(bool);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            // The first argument is the left side of "%var% < %var%": with 1.5 and 2.0 the
            // intended result is true, and with the order swapped it is false.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(double);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(double);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
