/*
 * Builds one cast skeleton for a given type. The constructor derives the function name, design
 * texts and return type from t and typename, and takes a single object argument.
 */
using System.Linq;
using System.Collections.Generic;
using System;
using Pelrivex.BatchJob.Language.Interfaces;

namespace Pelrivex.BatchJob.Language.ManualSkeletons
{
    
    public class ObjectCaster : FunctionSkeleton
    {
        public ObjectCaster(Type t, string typename)
        {
            // Spaces are removed from the function name only. For example, typename "String
            // Dictionary" gives the FunctionName is_StringDictionary but the DesignName "Object is
            // String Dictionary".
            FunctionName="is_"+typename.Replace(" ","");
            DesignName="Object is "+typename;
            DesignMessage="%var% is "+typename;
            DesignComment="casts an object to type";
            Catagory=DesignCatagory.Conversion;
            ReturnType=t;
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(object )});
                
            Arguments=argumentList.ToArray();
        }
    }
}
