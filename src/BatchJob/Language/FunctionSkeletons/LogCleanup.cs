/*
 * Describes log_cleanup, a void Log action whose one argument is a BatchLogger. The 30-day age
 * appears only in the message text, not as an argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class LogCleanup : FunctionSkeleton
    {
        public LogCleanup()
        {
            FunctionName = "log_cleanup";
            DesignName = "Cleanup logs";
            DesignMessage = "log: %var% Removes logfiles older than 30 days";
            DesignComment = "";
            Catagory = DesignCatagory.Log;
            ReturnType = typeof(void);
            Action = true;

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            arg = new FunctionSkeletonArgument(this);
            // BatchLogger comes from BatchJobDesignerLib, which is why that namespace is imported
            // in this file.
            arg.InputType = typeof(BatchLogger);
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
