/*
 * Describes file_delete, a void action in the File category that takes one string argument, the
 * file path, as its single %var%.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class FileDelete : FunctionSkeleton
    {
        public FileDelete()
        {
            FunctionName = "file_delete";
            DesignName = "Deletes a file";
            DesignMessage = "Delete file: %var%";
            DesignComment = "Deletes a file stored on a drive";
            Catagory = DesignCatagory.File;
            ReturnType = typeof(void);
            Action = true;

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            args.AddLast(arg);
            // The array holds exactly one argument. No starting value is set, so StartingValue
            // stays null.
            Arguments = args.ToArray();
        }
    }
}
