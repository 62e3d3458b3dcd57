/*
 * Describes program_segment, a void Segment action made of a task title and two multi-line slots,
 * one for actions and one for error actions. It has the same layout as cond_program_segment but
 * without the conditions slot. The title is its only single-line argument and fills the only %var%
 * in the message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class ProgramSegment : FunctionSkeleton
    {
        public ProgramSegment()
        {
            FunctionName = "program_segment";
            DesignName = "General";
            DesignMessage = "Task: %var%";
            DesignComment = "";
            Catagory = DesignCatagory.Segment;
            ReturnType = typeof(void);
            Action = true;

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            // The title starts as "Some general task" and has no ArgumentName, unlike the do and
            // on_fail slots that follow.
            arg.StartingValue = "Some general task";
            args.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.ArgumentName = "do";
            arg.DesignName = "Do - Actions";
            arg.InputType = typeof(void);
            arg.MultiLine = true;
            args.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.ArgumentName = "on_fail";
            arg.DesignName = "On Error - Actions";
            arg.InputType = typeof(void);
            arg.MultiLine = true;
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
