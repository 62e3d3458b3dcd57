/*
 * Describes is_date_lesser, a Logic function with a bool result that compares two DateTime
 * arguments, left then right.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class LesserDate : FunctionSkeleton
    {
        public LesserDate()
        {
            FunctionName = "is_date_lesser";
            DesignName = "Is Date older";
            DesignMessage = "%var% is older %var%";
            DesignComment = "is the date of left older than the date of right";
            Catagory = DesignCatagory.Logic;
            ReturnType = typeof(bool);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            // The left date is added before the right one, following the left and right of the
            // design comment. ToArray keeps that order for the two %var% in the message.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(DateTime);
            args.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(DateTime);
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
