/*
 * Declares a Conversion-category step that takes one DateTime and returns an int, shown as
 * "DayOfDate(%var%)".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Gets the Day from a date
    /// </summary>
    public class GetDayFromDate : FunctionSkeleton
    {
        public GetDayFromDate()
        {
            this.FunctionName = "get_day_from_date";
            this.DesignName = "Get Day from date";
            this.DesignMessage = "DayOfDate(%var%)";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Conversion;
            this.ReturnType = typeof(int);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            // The date is the only argument, so Arguments has length one; the day comes back as an
            // int, not a DateTime.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(DateTime);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
