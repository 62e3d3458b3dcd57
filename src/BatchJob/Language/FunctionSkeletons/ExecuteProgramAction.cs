/*
 * Describes the void form of the execute-program action. Two string arguments, the program and its
 * argument text, fill the two %var% markers of the design message. Unlike ExecuteProgram, which
 * takes the same arguments, it declares void instead of int as its return type.
 */
using System.Linq;
using System.Collections.Generic;
using System;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class ExecuteProgramAction : FunctionSkeleton
    {
        public ExecuteProgramAction()
        {
            FunctionName="execute_program_action";
            DesignName="Execute program";
            DesignMessage="Execute %var% with args: %var%";
            DesignComment="Will run the program and continue once the program has come to an exit";
            Catagory=DesignCatagory.System;
            ReturnType=typeof(void);
            Action=true;
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                
            Arguments=argumentList.ToArray();
        }
    }
}
