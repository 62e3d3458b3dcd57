using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    /// <summary>
    /// Designer block that returns a date with its month component replaced by the given number.
    /// </summary>
    public class SetDateMonths : FunctionSkeleton {

        public SetDateMonths()
            : base() {
            this.FunctionName = "set_date_months";
            this.DesignName = "Date set months";
            this.DesignMessage = "set months to %var% for %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Arithmetic;
            this.ReturnType = typeof(DateTime);
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                // The month number comes first and the date second, which matches "set months to
                // %var% for %var%".
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(int);
                args.AddLast(arg);
            }
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(DateTime);
                args.AddLast(arg);
            }
            this.Arguments = args.ToArray();
        }
    }
}
