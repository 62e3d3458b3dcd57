/*
 * Declares a copy step with an explicit overwrite choice. It takes a source path, a destination
 * path and a bool, in that order, and returns nothing. The bool starts as true, which matches the
 * overwriting that FileCopy's DesignComment describes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Copies a file to a specified location with specified overwrite.
    /// </summary>
    public class FileCopyAdv : FunctionSkeleton
    {
        public FileCopyAdv()
        {
            this.FunctionName = "file_copy_adv";
            this.DesignName = "Copy a file advanced";
            this.DesignMessage = "Copy file: %var%, to %var%. Overwrite=%var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(void);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            // The starting value true is boxed as an object; keep it a bool so that it agrees with
            // InputType typeof(bool).
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(bool);
            arg.StartingValue = true;
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
