/*
 * Declares a File-category test that returns bool for a StreamReader argument; by its summary, the
 * answer concerns the last line read, so it is meant to be checked after a read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Acquire if last readln reached end of file.
    /// </summary>
    public class HasReachedEndOfFile : FunctionSkeleton
    {
        public HasReachedEndOfFile()
        {
            this.FunctionName = "has_reached_end_of_file";
            this.DesignName = "End of File";
            this.DesignMessage = "%var% has reached end of file?";
            this.DesignComment = "";
            
            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(bool);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            // The argument is a System.IO.StreamReader rather than a file path, so the reader
            // passed here has to be the same open reader that the reads used.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(System.IO.StreamReader);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
