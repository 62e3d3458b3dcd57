/*
 * Declares the Logic-category equality test for integers: two int arguments, left then right as in
 * "%var% == %var%", and a bool result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Fuction for checking if integer is equal
    /// </summary>
    public class EqualInteger : FunctionSkeleton
    {
        public EqualInteger()
        {
            this.FunctionName = "is_integer_equal";
            this.DesignName = "Is Integer Equal";
            this.DesignMessage = "%var% == %var%";
            this.DesignComment = "is left equal to the right integer";
            
            this.Catagory = DesignCatagory.Logic;
            this.ReturnType = typeof(bool);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            // The left operand comes first because Arguments keeps AddLast order. Swapping the two
            // blocks changes nothing for equality, but it would for ordered comparisons built the
            // same way.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(int);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(int);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
