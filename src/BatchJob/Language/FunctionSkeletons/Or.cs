/*
 * Describes the or function of the Logic category, with two bool arguments and a bool result; this
 * class does no evaluation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class Or : FunctionSkeleton
    {
        public Or()
        {
            FunctionName = "or";
            DesignName = "Or two Boolean";
            DesignMessage = "%var% or %var%";
            DesignComment = "takes two boolean values and Or's them together";
            Catagory = DesignCatagory.Logic;
            ReturnType = typeof(bool);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            // Each argument is built with this skeleton as its owner, so Func points back here.
            // Both are bool, one for each %var% in the message.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(bool);
            args.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(bool);
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
