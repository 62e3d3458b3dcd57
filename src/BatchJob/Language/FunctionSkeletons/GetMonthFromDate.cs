/*
 * Declares a Conversion-category step that takes one DateTime and returns an int, shown as
 * "MonthOfDate(%var%)".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Gets the Month from a date
    /// </summary>
    public class GetMonthFromDate : FunctionSkeleton
    {
        public GetMonthFromDate()
        {
            this.FunctionName = "get_month_from_date";
            this.DesignName = "Get Month from date";
            this.DesignMessage = "MonthOfDate(%var%)";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Conversion;
            this.ReturnType = typeof(int);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            // A single DateTime entry makes up the whole argument array; the result type is int,
            // so callers get a number rather than a month name.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(DateTime);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
