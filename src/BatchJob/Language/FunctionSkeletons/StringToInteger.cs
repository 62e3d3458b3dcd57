/*
 * Describes the convert_string_to_integer designer block, which takes one string argument and
 * gives an int result. It is shown as S2I(%var%) under Conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Describes converting a string to an integer, for instance "42" to 42.
    /// </summary>
    public class StringToInteger : FunctionSkeleton
    {
        public StringToInteger()
        {
            FunctionName = "convert_string_to_integer";
            DesignName = "Converts a String to an Integer";
            DesignMessage = "S2I(%var%)";
            DesignComment = "converts \"42\" to 42";
            Catagory = DesignCatagory.Conversion;
            ReturnType = typeof(int);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            arg = new FunctionSkeletonArgument(this);
            // A single string argument is added. typeof(String) and typeof(string) give the same
            // Type, matching the string inputs of other skeletons such as StringToLower.
            arg.InputType = typeof(String);
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
