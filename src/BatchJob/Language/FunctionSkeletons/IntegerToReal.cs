/*
 * Declares "convert_integer_to_real", a Conversion skeleton that turns one int argument into a
 * double result, written "I2R(%var%)".
 */
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class IntegerToReal : FunctionSkeleton {

        public IntegerToReal()
            : base() {
            this.FunctionName = "convert_integer_to_real";
            this.DesignName = "Converts an Integer to real";
            this.DesignMessage = "I2R(%var%)";
            this.DesignComment = "for instance the number 23 gets converted into the real 23.0";
            this.Catagory = DesignCatagory.Conversion;
            this.ReturnType = typeof(double);
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(int);
                args.AddLast(arg);
            }
            // Every int is exactly representable as a double, so the declared int-to-double types
            // lose no precision. The single argument matches the one %var% marker.
            this.Arguments = args.ToArray();
        }
    }
}
