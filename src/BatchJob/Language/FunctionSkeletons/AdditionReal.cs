/*
 * Describes a two-operand addition of doubles. The constructor sets the inherited name, design
 * texts, Arithmetic category and double return type, then builds two double arguments that match
 * the two %var% markers of the design message.
 */
using System.Linq;
using System.Collections.Generic;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class AdditionReal : FunctionSkeleton
    {
        public AdditionReal()
        {
            FunctionName="REAL_ADDITION";
            DesignName="Addition";
            DesignMessage="%var% + %var%";
            DesignComment="for instance: 2.5 + 3.2 = 5.7";
            Catagory=DesignCatagory.Arithmetic;
            ReturnType=typeof(double);
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(double )});
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(double )});
                
            Arguments=argumentList.ToArray();
        }
    }
}
