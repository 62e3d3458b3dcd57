/*
 * Describes the and function of the Logic category, with two bool arguments and a bool result;
 * this class does no evaluation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class And : FunctionSkeleton
    {
        public And()
        {
            FunctionName = "and";
            DesignName = "And two Boolean";
            DesignMessage = "%var% and %var%";
            DesignComment = "takes two boolean values and And's them together";
            Catagory = DesignCatagory.Logic;
            ReturnType = typeof(bool);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            // Each argument is built with this skeleton as its owner, so its Func property points
            // back here. Both are typed bool, one for each %var% in the message.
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
