/*
 * Describes log_fullpath, a Log function that takes a BatchLogger and has a string result, shown
 * as Full Path(...).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class LogFullPath : FunctionSkeleton
    {
        public LogFullPath()
        {
            FunctionName = "log_fullpath";
            DesignName = "Full path of log";
            DesignMessage = "Full Path(%var%)";
            DesignComment = "";
            Catagory = DesignCatagory.Log;
            ReturnType = typeof(string);
            Action = true;

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            arg = new FunctionSkeletonArgument(this);
            // The logger is the only argument, typed BatchLogger like the argument of log_cleanup.
            arg.InputType = typeof(BatchLogger);
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
