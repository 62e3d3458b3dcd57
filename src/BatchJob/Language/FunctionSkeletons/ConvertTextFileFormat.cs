/*
 * Defines the "convert_text_file_format" action: a void skeleton in the TextFile catagory that
 * takes a source path string and then a destination path string, as its message shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class ConvertTextFileFormat : FunctionSkeleton {

        public ConvertTextFileFormat()
            : base() {
            this.FunctionName = "convert_text_file_format";
            this.DesignName = "File format conversion";
            this.DesignMessage = "Source file: %var%, Destination file: %var%";
            this.DesignComment = "to make a .rtf a .doc file simply set the extension for source .rtf and .doc for destination";
            this.Catagory = DesignCatagory.TextFile;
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
                arg.InputType = typeof(string);
                args.AddLast(arg);
            }
            // Both arguments are plain strings with no presets or starting values, so nothing in
            // this constructor checks the extensions the DesignComment speaks of. The array order,
            // source then destination, follows the AddLast calls.
            this.Arguments = args.ToArray();
        }
    }
}
