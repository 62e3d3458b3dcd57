/*
 * Describes the "file_create" action in the File catagory. It takes a file name string and a bool
 * for overwriting an existing file, and returns nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class FileCreate : FunctionSkeleton {

        public FileCreate()
            : base() {
            this.FunctionName = "file_create";
            this.DesignName = "Create a file";
            this.DesignMessage = "Create file with name: %var% and overwrite existing file: %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(void);
            this.Action = true;
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(string);
                args.AddLast(arg);
            }
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(bool);
                // StartingValue is the boxed bool true, so the overwrite argument starts out set.
                // It is the only argument in these skeletons given a starting value.
                arg.StartingValue = true;
                args.AddLast(arg);
            }
            this.Arguments = args.ToArray();
        }
    }
}
