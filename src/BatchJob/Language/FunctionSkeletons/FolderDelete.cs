/*
 * Sets up "folder_delete", an action skeleton in the File catagory with no return value and one
 * string argument naming the folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class FolderDelete : FunctionSkeleton {

        public FolderDelete()
            : base() {
            this.FunctionName = "folder_delete";
            this.DesignName = "Deletes a folder";
            this.DesignMessage = "Delete folder: %var%";
            this.DesignComment = "Deletes a folder stored on a drive(including all files and folders inside this folder)";
            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(void);
            this.Action = true;
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(string);
                args.AddLast(arg);
            }
            // The folder path is the only argument. No preset, starting value or AllowedBaseTypes
            // restriction is attached to it.
            this.Arguments = args.ToArray();
        }
    }
}
