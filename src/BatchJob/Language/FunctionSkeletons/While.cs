/*
 * Describes the while_loop designer action, which takes a bool condition and a multi-line block of
 * actions and returns nothing. Only the condition appears in DesignMessage. The actions argument
 * is marked MultiLine and given its own ArgumentName and DesignName.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Will perform the given actions until the given criteria is met.
    /// </summary>
    public class While : FunctionSkeleton
    {
        public While()
        {
            this.FunctionName = "while_loop";
            this.DesignName = "Loops until condition is true";
            this.DesignMessage = "Loop - Until %var% is true";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.General;
            this.ReturnType = typeof(void);
            this.Action = true;

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.DesignName = "condition";
            arg.InputType = typeof(bool);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.ArgumentName = "do";
            arg.DesignName = "Do - Actions";
            // InputType is void because this argument holds the "Do - Actions" rather than a
            // value. The DesignMessage says the loop repeats until the condition is true.
            arg.InputType = typeof(void);
            arg.MultiLine = true;
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
