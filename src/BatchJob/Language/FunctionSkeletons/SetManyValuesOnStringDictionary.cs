/*
 * Describes a Dictionary skeleton that adds several entries at once to a Dictionary<string,
 * object> and returns void.
 */
using System.Linq;
using System.Collections.Generic;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class SetManyValuesOnStringDictionary : FunctionSkeleton
    {
        public SetManyValuesOnStringDictionary()
        {
            FunctionName="set_many_values_dictionary";
            DesignName="Add many key/value";
            DesignMessage="Add key/value to %var%";
            DesignComment="";
            Catagory=DesignCatagory.Dictionary;
            ReturnType=typeof(void);
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(Dictionary<string, object> )});
                // A MultiLine argument named key_values, typed KeyValuePair<string,object> and
                // labelled "Add - Key/Values". The single %var% of the design message stands for
                // the dictionary argument.
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(KeyValuePair<string,object> ),ArgumentName="key_values",DesignName="Add - Key/Values",MultiLine=true});
                
            Arguments=argumentList.ToArray();
        }
    }
}
