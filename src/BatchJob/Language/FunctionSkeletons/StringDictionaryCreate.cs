/*
 * Describes a skeleton that takes no arguments and returns a Dictionary<string, object>, the type
 * the other Dictionary skeletons take as their dictionary argument. The empty list becomes an
 * empty Arguments array.
 */
using System.Linq;
using System.Collections.Generic;
using System;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class StringDictionaryCreate : FunctionSkeleton
    {
        public StringDictionaryCreate()
        {
            FunctionName="string_dictionary_create";
            DesignName="Create a String Dictionary";
            DesignMessage="Create Dictionary with string as keys";
            DesignComment="";
            Catagory=DesignCatagory.Dictionary;
            ReturnType=typeof(Dictionary<string, object>);
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            
            
            Arguments=argumentList.ToArray();
        }
    }
}
