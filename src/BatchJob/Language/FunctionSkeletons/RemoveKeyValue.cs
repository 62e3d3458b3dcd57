/*
 * Describes a Dictionary skeleton that removes a key and returns void without setting Action.
 * Unlike HasStringKey, the dictionary comes first and the string key second, following the design
 * message "in %var% remove key %var%".
 */
using System.Linq;
using System.Collections.Generic;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class RemoveKeyValue : FunctionSkeleton
    {
        public RemoveKeyValue()
        {
            FunctionName="remove_key_value";
            DesignName="Remove key/value from dictionary";
            DesignMessage="in %var% remove key %var%";
            DesignComment="";
            Catagory=DesignCatagory.Dictionary;
            ReturnType=typeof(void);
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(Dictionary<string, object> )});
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                
            Arguments=argumentList.ToArray();
        }
    }
}
