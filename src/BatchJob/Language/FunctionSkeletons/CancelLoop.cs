/*
 * Describes cancel_loop, a General action that returns void and takes no arguments.
 */
using System;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class CancelLoop : FunctionSkeleton
    {
        public CancelLoop()
        {
            FunctionName = "cancel_loop";
            DesignName = "Cancel loop";
            DesignMessage = "Cancels the closest loop";
            DesignComment = "Has no effect when used outside a loop";
            Catagory = DesignCatagory.General;
            ReturnType = typeof(void);
            Action = true;

            // An empty array, not null, states that no argument is expected, and the message holds
            // no %var%.
            Arguments = new FunctionSkeletonArgument[0];
        }
    }
}
