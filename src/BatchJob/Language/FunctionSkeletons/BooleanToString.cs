/*
 * Describes a conversion that takes one bool argument and returns a string. The constructor fills
 * the inherited name, design texts and Conversion category, then turns a one-element LinkedList
 * into the Arguments array.
 */
using System.Linq;
using System.Collections.Generic;
using System;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class BooleanToString : FunctionSkeleton
    {
        public BooleanToString()
        {
            FunctionName="convert_boolean_to_string";
            DesignName="Boolean to string";
            DesignMessage="B2S(%var%)";
            DesignComment="";
            Catagory=DesignCatagory.Conversion;
            ReturnType=typeof(string);
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(bool )});
                
            Arguments=argumentList.ToArray();
        }
    }
}
