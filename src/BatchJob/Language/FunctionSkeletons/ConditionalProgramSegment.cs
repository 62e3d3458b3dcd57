/*
 * Describes cond_program_segment, a void Segment action made of a task title followed by three
 * multi-line slots: conditions, actions and error actions. Only the title is single-line, which
 * matches the single %var% in the message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class ConditionalProgramSegment : FunctionSkeleton
    {
        public ConditionalProgramSegment()
        {
            FunctionName = "cond_program_segment";
            DesignName = "Conditional";
            DesignMessage = "Conditional Task: %var%";
            DesignComment = "";
            Catagory = DesignCatagory.Segment;
            ReturnType = typeof(void);
            Action = true;

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            // The title starts as "Some Task" and is the only argument here left without an
            // ArgumentName.
            arg.StartingValue = "Some Task";
            args.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.ArgumentName = "do";
            arg.DesignName = "Conditions - Booleans";
            // The conditions are typed bool and marked MultiLine, so they are specified across
            // several lines, unlike the single title.
            arg.InputType = typeof(bool);
            arg.MultiLine = true;
            args.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.ArgumentName = "do";
            arg.DesignName = "Do - Actions";
            // Both action slots use void, the same type as this skeleton's ReturnType.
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
