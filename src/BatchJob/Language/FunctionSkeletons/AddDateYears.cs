/*
 * Declares the "add_date_years" function skeleton, which returns a DateTime and takes an int
 * followed by a DateTime. The constructor only fills in metadata and the argument list; nothing
 * here computes a date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class AddDateYears : FunctionSkeleton {

        public AddDateYears()
            : base() {
            this.FunctionName = "add_date_years";
            this.DesignName = "Date add years";
            this.DesignMessage = "add %var% years to %var%";
            this.DesignComment = "years can be either negative and positive";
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
            // ToArray keeps the AddLast order, so the int stays first and the DateTime second, the
            // same order as the two %var% markers in "add %var% years to %var%".
            this.Arguments = args.ToArray();
        }
    }
}
