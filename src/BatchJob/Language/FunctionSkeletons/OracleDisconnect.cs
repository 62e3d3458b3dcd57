/*
 * Describes the oracle_disconnect designer block, which takes one OracleConnection from
 * Pelrivex.BatchJobDesignerLib.OracleLib and returns nothing. It leaves Action unset.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Oracle skeleton for disconnecting a variable that has an open oracle connection
    /// </summary>
    public class OracleDisconnect : FunctionSkeleton
    {
        public OracleDisconnect()
        {
            this.FunctionName = "oracle_disconnect";
            this.DesignName = "Disconnect";
            this.DesignMessage = "Disconnect oracle connection %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Oracle;
            this.ReturnType = typeof(void);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            // This connection type is the same one SqlQuery takes as its first argument, so a
            // connection used for queries can be passed to this block.
            arg.InputType = typeof(Pelrivex.BatchJobDesignerLib.OracleLib.OracleConnection);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
