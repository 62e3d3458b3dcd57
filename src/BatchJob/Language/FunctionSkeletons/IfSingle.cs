/*
 * Defines "if_single", a single-line variant of the if skeleton: a bool condition followed by two
 * void action arguments. None of the three sets ArgumentName or MultiLine.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class IfSingle : FunctionSkeleton {

        public IfSingle()
            : base() {
            this.FunctionName = "if_single";
            this.DesignName = "If Then Else - Single";
            this.DesignMessage = "If %var% then do %var% else do %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.General;
            this.ReturnType = typeof(void);
            this.Action = true;
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(bool);
                args.AddLast(arg);
            }
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(void);
                // Each action slot gets its own Preset array, whose only entry is labelled "<No
                // action>" with a null value. The then and else blocks are otherwise identical, so
                // only their position, second or third, separates them.
                arg.Presets = new Preset[] { new Preset("<No action>", null) };
                args.AddLast(arg);
            }
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(void);
                arg.Presets = new Preset[] { new Preset("<No action>", null) };
                args.AddLast(arg);
            }
            this.Arguments = args.ToArray();
        }
    }
}
