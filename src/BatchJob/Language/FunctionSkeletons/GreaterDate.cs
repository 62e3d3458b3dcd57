/*
 * Declares a Logic-category comparison that returns bool from two DateTime arguments and reads as
 * "left is newer than right".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Checks if Date is greater
    /// </summary>
    public class GreaterDate : FunctionSkeleton
    {
        public GreaterDate()
        {
            this.FunctionName = "is_date_greater";
            this.DesignName = "Is Date newer";
            this.DesignMessage = "%var% is newer than %var%";
            this.DesignComment = "is the date of left newer than the date of right";
            
            this.Catagory = DesignCatagory.Logic;
            this.ReturnType = typeof(bool);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            // Order matters here: the first argument is the left side, so swapping the two blocks
            // would reverse the test. With left at noon today and right at noon yesterday, the
            // intended result is true.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(System.DateTime);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(System.DateTime);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
