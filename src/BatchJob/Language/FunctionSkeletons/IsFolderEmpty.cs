/*
 * Declares a File-category test that returns bool for a folder given as a string path; it sets no
 * Action flag, unlike EmptyFolder, which takes the same single string argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Checks if the given folder is empty.
    /// </summary>
    public class IsFolderEmpty : FunctionSkeleton
    {
        public IsFolderEmpty()
        {
            this.FunctionName = "is_folder_empty";
            this.DesignName = "Is folder empty";
            this.DesignMessage = "is %var% folder empty.";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(bool);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            // The path is the only entry, matching the single %var% in "is %var% folder empty.".
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
