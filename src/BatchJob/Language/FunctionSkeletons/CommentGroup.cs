/*
 * Describes a "comment_group" action skeleton with no return value. It has a single-line string
 * argument for the comment text and a multi-line void argument named "actions" for the grouped
 * actions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class CommentGroup : FunctionSkeleton {

        public CommentGroup()
            : base() {
            this.FunctionName = "comment_group";
            this.DesignName = "Comment Group";
            this.DesignMessage = "Comment: %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.General;
            this.ReturnType = typeof(void);
            this.Action = true;
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(string);
                arg.Presets = new Preset[] { new Preset("Nothing","") };
                args.AddLast(arg);
            }
            {
                // Unlike the first argument, this one gets an explicit ArgumentName and
                // DesignName, is MultiLine and has void as its input type, the same pattern If
                // uses for its then and else slots.
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.ArgumentName = "actions";
                arg.DesignName = "Do - Actions";
                arg.InputType = typeof(void);
                arg.MultiLine = true;
                args.AddLast(arg);
            }
            this.Arguments = args.ToArray();
        }
    }
}
