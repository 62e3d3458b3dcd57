/*
 * Describes get_string_in_list, a General function that takes a List<string> and an int index and
 * returns a string, shown as list[index].
 */
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class GetStringInList : FunctionSkeleton
    {
        public GetStringInList()
        {
            FunctionName = "get_string_in_list";
            DesignName = "Get string in list";
            DesignMessage = "%var%[%var%]";
            DesignComment = "gets the string from by index";
            Catagory = DesignCatagory.General;
            ReturnType = typeof(string);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            arg = new FunctionSkeletonArgument(this);
            // The list is added first and the index second. This matches the message, where the
            // first %var% sits before the brackets and the second inside them.
            arg.InputType = typeof(List<string>);
            args.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(int);
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
