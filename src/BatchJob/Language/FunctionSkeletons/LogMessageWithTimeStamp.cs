/*
 * Describes the log_msg_with_timestamp designer action, which takes a BatchLogger and a string
 * message and returns nothing. DesignMessage "%var%: %var%" puts the logger first and the message
 * second, the same order in which the two arguments are added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    /// <summary>
    /// Designer action that writes one message under a time stamp header to a BatchLogger, such
    /// as the one created by LogCreate.
    /// </summary>
    public class LogMessageWithTimeStamp : FunctionSkeleton {

        public LogMessageWithTimeStamp()
            : base() {
            this.FunctionName = "log_msg_with_timestamp";
            this.DesignName = "Add entry with time stamp";
            this.DesignMessage = "%var%: %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Log;
            this.ReturnType = typeof(void);
            this.Action = true;
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(BatchLogger);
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
