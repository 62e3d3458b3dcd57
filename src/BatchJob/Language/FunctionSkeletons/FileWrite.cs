/*
 * Declares a File-category step that returns nothing and takes a file path and then the text, both
 * strings; by its DesignComment, text is appended when the file already has content.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Open a filestream and write to file.
    /// </summary>
    public class FileWrite : FunctionSkeleton
    {
        public FileWrite()
        {
            this.FunctionName = "file_write";
            this.DesignName = "Write to file";
            this.DesignMessage = "Write to file: %var%, text: %var%";
            this.DesignComment = "text is appended if other text exists";

            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(void);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            // The path is the first argument and the text the second, as "Write to file: %var%,
            // text: %var%" shows; System.String is the same type as string.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(System.String);
            t_arguments.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(System.String);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
