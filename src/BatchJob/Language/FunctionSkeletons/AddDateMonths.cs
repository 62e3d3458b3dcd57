/*
 * Describes the add_date_months function but does no arithmetic itself. It sets the name, the
 * design texts, the Arithmetic category and a DateTime result, then builds two arguments in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class AddDateMonths : FunctionSkeleton
    {
        public AddDateMonths()
        {
            FunctionName = "add_date_months";
            DesignName = "Date add months";
            DesignMessage = "add %var% months to %var%";
            DesignComment = "months can be either negative and positive";
            Catagory = DesignCatagory.Arithmetic;
            ReturnType = typeof(DateTime);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            // The int month count goes in first and the DateTime second. The array from ToArray
            // keeps that order, matching the two %var% in the message.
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
