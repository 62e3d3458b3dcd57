/*
 * Describes the add_date_days function but does no date arithmetic itself. It sets the name, the
 * design texts, the Arithmetic category and a DateTime result, then lists two arguments in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class AddDateDays : FunctionSkeleton
    {
        public AddDateDays()
        {
            FunctionName = "add_date_days";
            DesignName = "Date add days";
            DesignMessage = "add %var% days to %var%";
            DesignComment = "days can be either negative and positive";
            Catagory = DesignCatagory.Arithmetic;
            ReturnType = typeof(DateTime);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            // The int day count is added before the DateTime, which matches the message, where the
            // first %var% is the days. ToArray keeps this order.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(int);
            args.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(DateTime);
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
