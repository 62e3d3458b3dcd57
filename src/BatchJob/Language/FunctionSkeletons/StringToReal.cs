/*
 * Describes convert_string_to_real, a Conversion function with a double result and one string
 * argument, shown as S2R(...).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class StringToReal : FunctionSkeleton
    {
        public StringToReal()
        {
            FunctionName = "convert_string_to_real";
            DesignName = "Converts a String to a Real";
            DesignMessage = "S2R(%var%)";
            DesignComment = "converts \"2.5\" to 2.5";
            Catagory = DesignCatagory.Conversion;
            ReturnType = typeof(double);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            // The single argument is a String; per the design comment, the text 2.5 becomes the
            // double 2.5.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(String);
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
