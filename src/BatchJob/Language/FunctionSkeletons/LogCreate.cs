/*
 * Sets up "log_create", a Log-catagory action whose declared result is a BatchLogger. It is built
 * from two strings, a location and a name, in the order of "Create in %var% with name %var%".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class LogCreate : FunctionSkeleton {

        public LogCreate()
            : base() {
            this.FunctionName = "log_create";
            this.DesignName = "Create a log";
            this.DesignMessage = "Create in %var% with name %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Log;
            // Action is true here while ReturnType is BatchLogger, not void; SplitTextFile is the
            // only other action skeleton with a non-void result. LogMessage takes BatchLogger as
            // its first argument.
            this.ReturnType = typeof(BatchLogger);
            this.Action = true;
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(string);
                args.AddLast(arg);
            }
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(string);
                args.AddLast(arg);
            }
            this.Arguments = args.ToArray();
        }
    }
}
