/*
 * Describes loop, a void General action with one multi-line slot of actions and no single-line
 * arguments; its message has no %var%.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class Loop : FunctionSkeleton
    {
        public Loop()
        {
            FunctionName = "loop";
            DesignName = "Loops until stopped";
            DesignMessage = "Loop";
            DesignComment = "loops endlessly";
            Catagory = DesignCatagory.General;
            ReturnType = typeof(void);
            Action = true;

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            arg = new FunctionSkeletonArgument(this);
            // The ArgumentName setter stores names in lower case, and do is already lower case.
            // The slot is typed void like ReturnType and marked MultiLine.
            arg.ArgumentName = "do";
            arg.DesignName = "Do - Actions";
            arg.InputType = typeof(void);
            arg.MultiLine = true;
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
