/*
 * Describes the convert_real_to_integer designer block in the Conversion category. It takes one
 * double and returns an int, and is shown as R2I(%var%).
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Converts a Real to an Integer
    /// </summary>
    public class RealToInteger : FunctionSkeleton
    {
        public RealToInteger()
        {
            this.FunctionName = "convert_real_to_integer";
            this.DesignName = "Converts an real to integer";
            this.DesignMessage = "R2I(%var%)";
            this.DesignComment = "for instance the number 23.6 gets converted into integer \"24\"";
            
            this.Catagory = DesignCatagory.Conversion;
            this.ReturnType = typeof(int);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            // Only the types are fixed here: a double comes in and, per ReturnType, an int goes
            // out.
            arg.InputType = typeof(double);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
