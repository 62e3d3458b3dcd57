/*
 * Describes the log_close designer block, which takes one BatchLogger and returns nothing. It is
 * marked as an Action and filed under the Log category.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Skeleton for closing a log
    /// </summary>
    public class LogClose : FunctionSkeleton
    {
        public LogClose()
        {
            this.FunctionName = "log_close";
            this.DesignName = "Close log";
            this.DesignMessage = "Close log %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Log;
            this.ReturnType = typeof(void);
            this.Action = true;

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            // The logger type is written with its full name because this file has no using for
            // Pelrivex.BatchJobDesignerLib.
            arg.InputType = typeof(Pelrivex.BatchJobDesignerLib.BatchLogger);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
