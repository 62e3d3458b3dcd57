/*
 * Describes is_string_equal, a Logic function with a bool result that compares two strings, left
 * then right as the design comment orders them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class EqualString : FunctionSkeleton
    {
        public EqualString()
        {
            FunctionName = "is_string_equal";
            DesignName = "Is String Equal";
            DesignMessage = "%var% equals %var%";
            DesignComment = "is left equal to the right";
            Catagory = DesignCatagory.Logic;
            ReturnType = typeof(bool);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            // The left string is added first and the right one second. ToArray keeps that order
            // for the two %var% in the message.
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
