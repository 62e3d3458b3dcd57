/*
 * Describes get_regex_match, a Regex function with a string result that takes two string
 * arguments: the text to search, then the pattern.
 */
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class GetRegexMatch : FunctionSkeleton
    {
        public GetRegexMatch()
        {
            FunctionName = "get_regex_match";
            DesignName = "Get match";
            DesignMessage = "get first match %var% with pattern: %var%";
            DesignComment = "gets the first regular expression match";
            Catagory = DesignCatagory.Regex;
            ReturnType = typeof(string);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            // Both arguments are plain strings with no default or preset. The text is added before
            // the pattern, and ToArray keeps that order.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            args.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
