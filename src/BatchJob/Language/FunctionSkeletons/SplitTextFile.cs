/*
 * Describes "split_text_file", a TextFile action that takes a source file path and a destination
 * folder path. It declares a List<string> result, the list of file names its DesignName speaks of.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class SplitTextFile : FunctionSkeleton {

        public SplitTextFile()
            : base() {
            this.FunctionName = "split_text_file";
            this.DesignName = "Splits an word file, and returns the names of the splitted files";
            this.DesignMessage = "Text file: %var%, place files in folder: %var%";
            this.DesignComment = "name of the splitted files becomes [original name]_page_[1,2,3...n], Also splitted files will still have its original file. Example: test.rtf generates test_page_1.rtf, test_page_1.rtf";
            this.Catagory = DesignCatagory.TextFile;
            this.ReturnType = typeof(List<string>);
            // Action is true while ReturnType is List<string>. That is the same type
            // CreateStringListVariable allows, XmlDataAddList takes as input and XmlDataGetList
            // returns.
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
            this.Arguments = args.ToArray();
        }
    }
}
