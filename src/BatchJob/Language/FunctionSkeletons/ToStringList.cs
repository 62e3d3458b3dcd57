/*
 * Describes dictionary_to_string_list, a Dictionary function that takes a Dictionary<string,
 * object> and returns a List<string> of its keys.
 */
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class ToStringList : FunctionSkeleton
    {
        public ToStringList()
        {
            FunctionName = "dictionary_to_string_list";
            DesignName = "keys to a string list";
            DesignMessage = "Get %var%'s keys as a list of strings";
            DesignComment = "";
            Catagory = DesignCatagory.Dictionary;
            ReturnType = typeof(List<string>);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            arg = new FunctionSkeletonArgument(this);
            // The input type uses string keys and object values, the same types as the
            // KeyValuePair<string, object> that create_key_value returns.
            arg.InputType = typeof(Dictionary<string, object>);
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
