/*
 * Declares four-string concatenation for the designer: a name, display text, the General category,
 * a string result and four string arguments, one for each of the four %var% markers in the
 * message.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Combines four strings into one by performing the following operation: str1 + str2 + str3 + str4
    /// </summary>
    public class ConcatenateFour : FunctionSkeleton
    {
        public ConcatenateFour()
        {
            this.FunctionName = "concatenate_four";
            this.DesignName = "Concatenate four strings";
            this.DesignMessage = "%var% + %var% + %var% + %var%";
            this.DesignComment = "Combines four strings into one";
            this.Catagory = DesignCatagory.General;
            this.ReturnType = typeof(string);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            // Each of the four slots gets its own FunctionSkeletonArgument, because the list keeps
            // references: adding one reused object four times would give four entries that all
            // carry whatever settings were made last.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            // ToArray copies the linked list in insertion order, so Arguments[0] through
            // Arguments[3] are str1 through str4.
            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
