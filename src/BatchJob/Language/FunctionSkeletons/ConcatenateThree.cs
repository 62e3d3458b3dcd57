/*
 * Describes concatenate_three, a General function with a string result and three string arguments,
 * listed in the same order as the three %var% in its message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class ConcatenateThree : FunctionSkeleton
    {
        public ConcatenateThree()
        {
            FunctionName = "concatenate_three";
            DesignName = "Concatenate three strings";
            DesignMessage = "%var% + %var% + %var%";
            DesignComment = "Combines three strings into one";
            Catagory = DesignCatagory.General;
            ReturnType = typeof(string);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            // These arguments get no ArgumentName, so that property stays null. typeof(String) and
            // typeof(string) are the same System.String type that other skeletons use.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(String);
            args.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(String);
            args.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(String);
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
