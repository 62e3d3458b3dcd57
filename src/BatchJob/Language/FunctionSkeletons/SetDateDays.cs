/*
 * Defines "set_date_days", an Arithmetic skeleton that returns a DateTime from an int day value
 * and a DateTime, in the order of "set days to %var% for %var%".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class SetDateDays : FunctionSkeleton {

        public SetDateDays()
            : base() {
            this.FunctionName = "set_date_days";
            this.DesignName = "Date set days";
            this.DesignMessage = "set days to %var% for %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Arithmetic;
            this.ReturnType = typeof(DateTime);
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(int);
                args.AddLast(arg);
            }
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(DateTime);
                args.AddLast(arg);
            }
            // AddDateYears has the same int-then-DateTime argument shape, but this skeleton's name
            // and message speak of setting the day rather than adding to it. Only FunctionName and
            // the design texts tell the two apart here.
            this.Arguments = args.ToArray();
        }
    }
}
