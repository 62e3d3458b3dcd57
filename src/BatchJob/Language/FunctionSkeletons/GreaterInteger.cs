/*
 * Describes a Logic skeleton that compares two int arguments and returns a bool.
 */
using System.Linq;
using System.Collections.Generic;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class GreaterInteger : FunctionSkeleton
    {
        public GreaterInteger()
        {
            FunctionName="is_integer_greater";
            DesignName="Is Integer Greater";
            DesignMessage="%var% > %var%";
            DesignComment="is left greater than right integer";
            Catagory=DesignCatagory.Logic;
            ReturnType=typeof(bool);
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            // This argument is added first, so it sits at Arguments[0] and is the left operand of
            // ">" in the design message. The argument added next is the right operand.
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(int )});
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(int )});
                
            Arguments=argumentList.ToArray();
        }
    }
}
