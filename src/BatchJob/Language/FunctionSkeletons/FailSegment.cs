/*
 * Declares the "fail_segment" action skeleton in the General catagory: no return value and one
 * string argument holding the failure message.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class FailSegment : FunctionSkeleton {

        public FailSegment()
            : base() {
            this.FunctionName = "fail_segment";
            this.DesignName = "Fail Segment";
            this.DesignMessage = "Fail with msg: %var%";
            this.DesignComment = "Keep in mind that segments can also fail due to internal programming errors";
            this.Catagory = DesignCatagory.General;
            this.ReturnType = typeof(void);
            this.Action = true;
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(string);
                args.AddLast(arg);
            }
            // With one argument the Arguments array has length one, matching the single %var% in
            // "Fail with msg: %var%". No preset or starting value is set for it.
            this.Arguments = args.ToArray();
        }
    }
}
