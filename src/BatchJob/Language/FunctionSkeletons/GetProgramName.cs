/*
 * Declares a System-category step that takes no arguments, returns a string and sets Action to
 * false; by its DesignComment, the string is the program file's name without its extension.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Returns the Program name
    /// </summary>
    public class GetProgramName : FunctionSkeleton
    {
        public GetProgramName()
        {
            this.FunctionName = "get_program_name";
            this.DesignName = "Program Name";
            this.DesignMessage = "Name of program file";
            this.DesignComment = "Gets the name that this program's file without extension";

            this.Catagory = DesignCatagory.System;
            this.ReturnType = typeof(string);
            this.Action = false;

            // The empty list still goes through ToArray, so Arguments is an empty array rather
            // than null.
            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
