/*
 * Declares "set_date_years", which returns a DateTime from an int year and a DateTime. It is filed
 * under Arithmetic, like the other date skeletons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class SetDateYears : FunctionSkeleton {

        public SetDateYears()
            : base() {
            this.FunctionName = "set_date_years";
            this.DesignName = "Date set years";
            this.DesignMessage = "set years to %var% for %var%";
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
            // The argument list (int then DateTime) and the ReturnType match SetDateDays and
            // AddDateYears exactly. FunctionName and the design texts are what differ between the
            // three.
            this.Arguments = args.ToArray();
        }
    }
}
