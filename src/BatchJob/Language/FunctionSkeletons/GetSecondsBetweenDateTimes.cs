/*
 * Declares "get_seconds_between_dates", an Arithmetic skeleton that returns an int from two
 * DateTime arguments. The arguments are the start and end of the span, as worded in "Number of
 * seconds from %var% to %var%".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class GetSecondsBetweenDateTimes : FunctionSkeleton {

        public GetSecondsBetweenDateTimes()
            : base() {
            this.FunctionName = "get_seconds_between_dates";
            this.DesignName = "Get seconds between two times";
            this.DesignMessage = "Number of seconds from %var% to %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Arithmetic;
            this.ReturnType = typeof(int);
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(DateTime);
                args.AddLast(arg);
            }
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(DateTime);
                args.AddLast(arg);
            }
            // Both arguments share the DateTime type, so their order in this array is the only
            // thing that tells start from end. The declared result is int, not double.
            this.Arguments = args.ToArray();
        }
    }
}
