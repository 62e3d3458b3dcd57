/*
 * Describes an action that runs a program given by two string arguments, the program and its
 * argument text, and returns an int. ExecuteProgramAction takes the same two arguments but has a
 * different FunctionName and DesignName and returns void instead of int.
 */
using System.Linq;
using System.Collections.Generic;
using System;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class ExecuteProgram : FunctionSkeleton
    {
        public ExecuteProgram()
        {
            FunctionName="execute_program";
            DesignName="Execute";
            DesignMessage="Execute %var% with args: %var%";
            DesignComment="Will run the program and continue once the program has come to an exit";
            Catagory=DesignCatagory.System;
            ReturnType=typeof(int);
            Action=true;
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                
            Arguments=argumentList.ToArray();
        }
    }
}
