/*
 * Describes a Dictionary skeleton that checks for a key and returns a bool. The key comes first as
 * a string and the dictionary second, typed Dictionary<string, object>, in the order of the design
 * message "Key: %var% is in %var%".
 */
using System.Linq;
using System.Collections.Generic;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class HasStringKey : FunctionSkeleton
    {
        public HasStringKey()
        {
            FunctionName="has_string_key";
            DesignName="Has string key";
            DesignMessage="Key: %var% is in %var%";
            DesignComment="";
            Catagory=DesignCatagory.Dictionary;
            ReturnType=typeof(bool);
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(Dictionary<string, object> )});
                
            Arguments=argumentList.ToArray();
        }
    }
}
