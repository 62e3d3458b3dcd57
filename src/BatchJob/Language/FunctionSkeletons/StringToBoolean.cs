/*
 * Describes the convert_string_to_boolean designer block in the Conversion category. It takes one
 * string, gives a bool and is shown as S2B(%var%).
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Converts a string to a boolean
    /// </summary>
    public class StringToBoolean : FunctionSkeleton
    {
        public StringToBoolean()
        {
            this.FunctionName = "convert_string_to_boolean";
            this.DesignName = "Converts a String to boolean";
            this.DesignMessage = "S2B(%var%)";
            this.DesignComment = "This will forexample convert the string \"true\" to the boolean value true";

            this.Catagory = DesignCatagory.Conversion;
            this.ReturnType = typeof(bool);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            // String here is System.String, the same type as string in the other skeletons, so
            // typeof gives the same Type either way.
            arg.InputType = typeof(String);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
