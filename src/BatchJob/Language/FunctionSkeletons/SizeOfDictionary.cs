/*
 * Describes the size_of_dictionary block, which takes one Dictionary<string, object>, returns an
 * int and is shown as GetSize(%var%).
 */
using System.Linq;
using System.Collections.Generic;
using System;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class SizeOfDictionary : FunctionSkeleton
    {
        public SizeOfDictionary()
        {
            FunctionName="size_of_dictionary";
            DesignName="Size Of Dictionary";
            DesignMessage="GetSize(%var%)";
            DesignComment="";
            Catagory=DesignCatagory.Dictionary;
            ReturnType=typeof(int);
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            // An object initializer sets InputType as the argument is created, in place of the
            // separate assignments the other skeletons use.
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(Dictionary<string, object> )});
                
            Arguments=argumentList.ToArray();
        }
    }
    
}
