/*
 * Declares a loop step that returns nothing, is marked as an action and takes three ordered
 * arguments: a loop variable limited to string, the List<string> to walk, and a multi-line block
 * of actions named "do". The message "Foreach %var% in %var% do actions" has only two %var%
 * markers, one for each of the first two arguments. The third argument is given its own
 * ArgumentName and DesignName instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language.Interfaces;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// runs a loop for all strings in a list
    /// </summary>
    public class ForeachStringInList : FunctionSkeleton
    {
        public ForeachStringInList()
        {
            this.FunctionName = "foreach_string_list";
            this.DesignName = "Foreach String in List";
            this.DesignMessage = "Foreach %var% in %var% do actions";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.General;
            this.ReturnType = typeof(void);
            this.Action = true;

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            // This argument takes a variable itself rather than its value. AllowedBaseTypes holds
            // the single key typeof(string), which narrows it to string variables; the dictionary
            // values are left null.
            arg.InputType = typeof(IVariable);
            arg.AllowedBaseTypes = new Dictionary<Type, Object>();
            arg.AllowedBaseTypes.Add(typeof(string), null);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(List<string>);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(void);
            arg.MultiLine = true;
            arg.ArgumentName = "do";
            arg.DesignName = "Do - Actions";
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
