/*
 * Describes create_key_value in the Dictionary category: a string key and an object value give a
 * KeyValuePair<string, object> result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class CreateKeyValue : FunctionSkeleton
    {
        public CreateKeyValue()
        {
            FunctionName = "create_key_value";
            DesignName = "Create key/value";
            DesignMessage = "Key: %var%, value: %var%";
            DesignComment = "";
            Catagory = DesignCatagory.Dictionary;
            ReturnType = typeof(KeyValuePair<string, object>);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(String);
            args.AddLast(arg);
            // The value is typed Object, the same type the returned pair uses for its value, while
            // the key's String matches the pair's key type. The key comes first, as in the
            // message.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(Object);
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
