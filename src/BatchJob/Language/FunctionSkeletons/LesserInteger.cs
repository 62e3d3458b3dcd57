/*
 * Registers "is_integer_lesser", a Logic skeleton that takes two int arguments and returns a bool,
 * displayed as "%var% < %var%".
 */
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class LesserInteger : FunctionSkeleton {

        public LesserInteger()
            : base() {
            this.FunctionName = "is_integer_lesser";
            this.DesignName = "Is Integer lesser";
            this.DesignMessage = "%var% < %var%";
            this.DesignComment = "is left lesser than right integer";
            this.Catagory = DesignCatagory.Logic;
            this.ReturnType = typeof(bool);
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(int);
                args.AddLast(arg);
            }
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(int);
                args.AddLast(arg);
            }
            // The first int added is the left operand and the second is the right. For left 2 and
            // right 5 the comparison 2 < 5 holds; swapping the blocks would instead ask 5 < 2,
            // which does not.
            this.Arguments = args.ToArray();
        }
    }
}
