/*
 * Declares a Logic-category comparison that returns bool from two DateTime arguments; by its
 * DesignComment, only the date part is compared.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Checks if Date is equal
    /// </summary>
    public class EqualDate : FunctionSkeleton
    {
        public EqualDate()
        {
            this.FunctionName = "is_date_equal";
            this.DesignName = "Is Date equal";
            this.DesignMessage = "%var% == %var%";
            this.DesignComment = "only checks if the dates are equal not the times";
            
            this.Catagory = DesignCatagory.Logic;
            this.ReturnType = typeof(bool);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            // Both arguments are DateTime values, so under that DesignComment two values on the
            // same day, one at 10:00 and one at 18:30, are meant to compare equal, while values on
            // different days are not.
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
