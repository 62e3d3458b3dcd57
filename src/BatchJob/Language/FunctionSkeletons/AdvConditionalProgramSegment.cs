/*
 * Defines the skeleton of an advanced conditional segment. The constructor builds one argument
 * each for a task label, a block of boolean conditions, an action block, an error-action block, a
 * check interval and a first-check flag.
 */
using System.Linq;
using System.Collections.Generic;
using System;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class AdvConditionalProgramSegment : FunctionSkeleton
    {
        public AdvConditionalProgramSegment()
        {
            FunctionName="adv_cond_program_segment";
            DesignName="Advanced Conditional";
            DesignMessage="Conditional Task: %var%, check condition every %var% seconds, First time check: %var%";
            DesignComment="";
            Catagory=DesignCatagory.Segment;
            ReturnType=typeof(void);
            Action=true;
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            // The order of the AddLast calls fixes the order of Arguments. The first argument is
            // the task label, prefilled with "Some Task".
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string ),StartingValue="Some Task"});
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(bool ),ArgumentName="do",DesignName="Conditions - Booleans",MultiLine=true});
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(void ),ArgumentName="do",DesignName="Do - Actions",MultiLine=true});
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(void ),ArgumentName="on_fail",DesignName="On Error - Actions",MultiLine=true});
                // The interval between condition checks, in seconds per the design message, starts
                // at 5. The flag added next starts false.
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(int ),ArgumentName="check_time_cond",StartingValue=5});
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(bool ),ArgumentName="check_time_cond_init",StartingValue=false});
                
            Arguments=argumentList.ToArray();
        }
    }
}
