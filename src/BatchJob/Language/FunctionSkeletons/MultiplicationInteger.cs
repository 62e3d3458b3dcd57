/*
 * Registers integer multiplication as an Arithmetic skeleton with the uppercase FunctionName
 * "INTEGER_MULTIPLICATION", an int result and two int arguments.
 */
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class MultiplicationInteger : FunctionSkeleton {

        public MultiplicationInteger()
            : base() {
            this.FunctionName = "INTEGER_MULTIPLICATION";
            this.DesignName = "Multiplication";
            this.DesignMessage = "%var% * %var%";
            this.DesignComment = "for instance: 2 * 2 = 4";
            this.Catagory = DesignCatagory.Arithmetic;
            this.ReturnType = typeof(int);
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
            // Multiplication is commutative, so the order of the two identical int blocks does not
            // change the product: 3 * 4 and 4 * 3 both give 12.
            this.Arguments = args.ToArray();
        }
    }
}
