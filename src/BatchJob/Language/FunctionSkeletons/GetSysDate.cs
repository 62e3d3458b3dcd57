/*
 * Describes get_sys_date, a System function with a DateTime result and no arguments, with Action
 * set explicitly to false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class GetSysDate : FunctionSkeleton
    {
        public GetSysDate()
        {
            FunctionName = "get_sys_date";
            DesignName = "Current date";
            DesignMessage = "Get current system Date";
            DesignComment = "Gets the current system date";
            Catagory = DesignCatagory.System;
            ReturnType = typeof(DateTime);
            Action = false;

            // An empty LinkedList still gives ToArray a zero-length array, so Arguments is empty
            // rather than null.
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();


            Arguments = args.ToArray();
        }
    }
}
