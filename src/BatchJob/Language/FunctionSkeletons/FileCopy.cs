/*
 * Declares a File-category step that returns nothing and takes a source path and then a
 * destination path. By its DesignComment it overwrites; FileCopyAdv adds a bool argument to
 * choose.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Copies a file to a specified location.
    /// </summary>
    public class FileCopy : FunctionSkeleton
    {
        public FileCopy()
        {
            this.FunctionName = "file_copy";
            this.DesignName = "Copy a file";
            this.DesignMessage = "Copy file: %var%, to %var%.";
            this.DesignComment = "overwrites file by default use advanced file copy overwise.";
            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(void);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            // The source comes first and the destination second, matching "Copy file: %var%, to
            // %var%."; swapping these blocks would swap what the message shows in each place.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
