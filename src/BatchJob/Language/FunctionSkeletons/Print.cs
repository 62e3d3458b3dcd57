/*
 * Describes the print action. Its one string argument is shown on screen and, per the design
 * comment, saved to a log when logging is on. The return type is void and Action is set to true.
 */
using System.Linq;
using System.Collections.Generic;
using System;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class Print : FunctionSkeleton
    {
        public Print()
        {
            FunctionName="print";
            DesignName="Print text";
            DesignMessage="Print %var% onto screen";
            DesignComment="The string will be saved in a log if logging is activated";
            Catagory=DesignCatagory.General;
            ReturnType=typeof(void);
            Action=true;
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                
            Arguments=argumentList.ToArray();
        }
    }
}
