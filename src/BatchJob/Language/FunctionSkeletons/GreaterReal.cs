/*
 * Registers "is_real_greater", a Logic skeleton that compares two double arguments and returns a
 * bool, shown as "%var% > %var%".
 */
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class GreaterReal : FunctionSkeleton {

        public GreaterReal()
            : base() {
            this.FunctionName = "is_real_greater";
            this.DesignName = "Is Real Greater";
            this.DesignMessage = "%var% > %var%";
            this.DesignComment = "is left greater than right real";
            this.Catagory = DesignCatagory.Logic;
            this.ReturnType = typeof(bool);
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(double);
                args.AddLast(arg);
            }
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(double);
                args.AddLast(arg);
            }
            // Order matters for a comparison: the first double added is the left operand and the
            // second is the right. Swapping the blocks would flip the meaning, since a > b and b >
            // a differ whenever the values are unequal.
            this.Arguments = args.ToArray();
        }
    }
}
