/*
 * Defines the "get_value_string_dictionary" lookup skeleton in the Dictionary catagory. A
 * Dictionary<string, object> and a string key go in, and the declared result is object.
 */
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class GetStringDictionaryFromKey : FunctionSkeleton {

        public GetStringDictionaryFromKey()
            : base() {
            this.FunctionName = "get_value_string_dictionary";
            this.DesignName = "Get value from key";
            this.DesignMessage = "%var%[%var%]";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Dictionary;
            this.ReturnType = typeof(object);
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(Dictionary<string, object>);
                args.AddLast(arg);
            }
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(string);
                args.AddLast(arg);
            }
            // The dictionary comes first and the key second, as in the indexer-style message
            // "%var%[%var%]". Because ReturnType is object, nothing here narrows the type of the
            // value looked up.
            this.Arguments = args.ToArray();
        }
    }
}
