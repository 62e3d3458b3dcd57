/*
 * Registers "REAL_SUBTRACTION", an Arithmetic skeleton with a double result and two double
 * arguments, written "%var% - %var%".
 */
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class SubtractionReal : FunctionSkeleton {

        public SubtractionReal()
            : base() {
            this.FunctionName = "REAL_SUBTRACTION";
            this.DesignName = "Subtraction";
            this.DesignMessage = "%var% - %var%";
            this.DesignComment = "for instance: 5.7 - 3.2 = 2.5";
            this.Catagory = DesignCatagory.Arithmetic;
            this.ReturnType = typeof(double);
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
            // Subtraction is not commutative, so the first block is the minuend and the second is
            // the subtrahend. With 10.0 first and 4.5 second the result is 5.5; swapped, it would
            // be -5.5.
            this.Arguments = args.ToArray();
        }
    }
}
