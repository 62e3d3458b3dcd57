/*
 * Describes string_replace, a General function with a string result that takes three strings: the
 * source, the text to find and its replacement, in the order of the message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class StringReplace : FunctionSkeleton
    {
        public StringReplace()
        {
            FunctionName = "string_replace";
            DesignName = "Replace a string part";
            DesignMessage = "inside %var% replace %var% with %var%";
            DesignComment = "returns a new string where all occurances of a string is replaced with another";
            Catagory = DesignCatagory.General;
            ReturnType = typeof(string);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            // The source is added first, then the search text, then the replacement. ToArray keeps
            // this order, matching "inside", "replace" and "with" in the message.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(String);
            args.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(String);
            args.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(String);
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
