/*
 * Declares a File-category step that returns nothing and is marked with Action = true; it takes a
 * single string, the folder that its message names.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Empties the folder of directory.
    /// </summary>
    public class EmptyFolder : FunctionSkeleton
    {
        public EmptyFolder()
        {
            this.FunctionName = "empty_folder";
            this.DesignName = "Empty folder for files";
            this.DesignMessage = "Delete all files in folder %var%";
            this.DesignComment = "";
            
            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(void);
            this.Action = true;

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            // The folder is passed as a plain string path rather than a folder-specific type, so
            // this declaration does nothing to check that the path names a directory.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
