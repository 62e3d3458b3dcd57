/*
 * Describes a Regex-category skeleton that returns a bool telling whether a string matches a
 * pattern. Both arguments are strings: the first is the text and the second is the pattern, in the
 * order the design message names them.
 */
using System.Linq;
using System.Collections.Generic;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class HasRegexMatch : FunctionSkeleton
    {
        public HasRegexMatch()
        {
            FunctionName="has_regex_match";
            DesignName="Has match";
            DesignMessage="match %var% with pattern: %var%";
            DesignComment="checks if a string matches a regular expression(search google: csharp regex for info on making regular expressions)";
            Catagory=DesignCatagory.Regex;
            ReturnType=typeof(bool);
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                // The pattern argument, written in C# regular expression syntax as the design
                // comment says.
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                
            Arguments=argumentList.ToArray();
        }
    }
}
