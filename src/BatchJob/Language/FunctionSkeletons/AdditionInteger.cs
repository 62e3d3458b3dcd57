/*
 * Sets up the designer entry for integer addition, in the Arithmetic catagory: an int result from
 * two int arguments.
 */
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class AdditionInteger : FunctionSkeleton {

        public AdditionInteger()
            : base() {
            this.FunctionName = "INTEGER_ADDITION";
            this.DesignName = "Addition";
            this.DesignMessage = "%var% + %var%";
            this.DesignComment = "for instance: 1 + 1 = 2";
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
            // Each braced block scopes its own arg variable, so the name can be reused. Both
            // arguments are int, so swapping the two blocks would change no type in the resulting
            // Arguments array.
            this.Arguments = args.ToArray();
        }
    }
}
