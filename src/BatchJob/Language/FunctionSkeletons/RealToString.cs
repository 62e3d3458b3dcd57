/*
 * Describes a conversion from a double to a string. Like IntegerToString but with no format
 * argument, it takes only the single double argument. The design comment gives 23.4 turning into
 * "23.4".
 */
using System.Linq;
using System.Collections.Generic;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class RealToString : FunctionSkeleton
    {
        public RealToString()
        {
            FunctionName="convert_real_to_string";
            DesignName="Converts an real to a string";
            DesignMessage="R2S(%var%)";
            DesignComment="for instance the number 23.4 gets converted into the string \"23.4\"";
            Catagory=DesignCatagory.Conversion;
            ReturnType=typeof(string);
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(double )});
                
            Arguments=argumentList.ToArray();
        }
    }
}
