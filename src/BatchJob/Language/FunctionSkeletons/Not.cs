/*
 * Describes the not designer block in the Logic category. It takes one bool and returns a bool,
 * which its DesignComment gives as the opposite value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Describes a logical NOT of a boolean value.
    /// </summary>
    public class Not : FunctionSkeleton
    {
        public Not()
        {
            FunctionName = "not";
            DesignName = "Not a Boolean";
            DesignMessage = "not %var%";
            DesignComment = "takes a boolean value and gives its opposite";
            Catagory = DesignCatagory.Logic;
            ReturnType = typeof(bool);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            // Only one argument is added, so Arguments ends up with a single bool entry for the
            // one %var% in DesignMessage.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(bool);
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
