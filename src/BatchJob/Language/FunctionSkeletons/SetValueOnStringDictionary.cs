/*
 * Describes a Dictionary skeleton that sets one entry, shown as dict[key] = value. The dictionary,
 * a string key and an object value are added in that order to match the three %var% markers, and
 * the skeleton returns void.
 */
using System.Linq;
using System.Collections.Generic;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class SetValueOnStringDictionary : FunctionSkeleton
    {
        public SetValueOnStringDictionary()
        {
            FunctionName="set_value_dictionary";
            DesignName="Add key/value";
            DesignMessage="%var%[%var%] = %var%";
            DesignComment="";
            Catagory=DesignCatagory.Dictionary;
            ReturnType=typeof(void);
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(Dictionary<string, object> )});
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                // The value is typed object, the same as the dictionary's value type, so a value
                // of any type fits.
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(object )});
                
            Arguments=argumentList.ToArray();
        }
    }
}
