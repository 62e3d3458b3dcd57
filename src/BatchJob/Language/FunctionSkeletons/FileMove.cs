/*
 * Defines "file_move", a void File-catagory skeleton taking two path strings: the file to move and
 * its target, following the order of the two %var% markers in its message. This constructor does
 * not set Action.
 */
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class FileMove : FunctionSkeleton {

        public FileMove()
            : base() {
            this.FunctionName = "file_move";
            this.DesignName = "Moves a file";
            this.DesignMessage = "Move file: %var%, to %var%";
            this.DesignComment = "overwrites file by default use advanced file move overwise.";
            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(void);
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(string);
                args.AddLast(arg);
            }
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(string);
                args.AddLast(arg);
            }
            // Both arguments are plain strings, so swapping the two blocks would leave the types
            // unchanged but exchange the source and destination positions in the Arguments array.
            this.Arguments = args.ToArray();
        }
    }
}
