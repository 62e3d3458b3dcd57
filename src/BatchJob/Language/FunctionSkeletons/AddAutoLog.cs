using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Describes an action that makes the given logger receive the auto-log entries of the
    /// functions that run after it.
    /// </summary>
    public class AddAutoLog : FunctionSkeleton
    {
        public AddAutoLog()
        {
            FunctionName = "add_auto_log";
            DesignName = "Auto log";
            DesignMessage = "Auto log to %var%";
            DesignComment = "";
            Catagory = DesignCatagory.Log;
            ReturnType = typeof(void);
            Action = true;

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(BatchLogger);
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
