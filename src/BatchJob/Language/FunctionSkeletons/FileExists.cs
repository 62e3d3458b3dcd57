/*
 * Registers "file_exists", a File-catagory skeleton that returns a bool for one string path
 * argument. This constructor does not set Action.
 */
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class FileExists : FunctionSkeleton {

        public FileExists()
            : base() {
            this.FunctionName = "file_exists";
            this.DesignName = "Does file exists";
            this.DesignMessage = "does file exists %var%";
            this.DesignComment = "Deletes a file stored on a drive";
            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(bool);
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(string);
                args.AddLast(arg);
            }
            // The message has one %var% marker and there is one argument, a string.
            this.Arguments = args.ToArray();
        }
    }
}
