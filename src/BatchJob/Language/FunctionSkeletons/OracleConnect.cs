/*
 * Describes the designer block for an Oracle connect step. The constructor sets its names,
 * message, category and return type, then adds three string arguments in order. Each %var% in
 * DesignMessage is filled by one argument in turn: data source, user, password. The returned
 * OracleConnection is the input type that OracleDisconnect and SqlQuery take.
 */
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Oracle skeleton for opening a connection from a data source, user and password; the open
    /// connection is returned for the other Oracle steps.
    /// </summary>
    public class OracleConnect : FunctionSkeleton
    {
        public OracleConnect()
        {
            this.FunctionName = "oracle_connect";
            this.DesignName = "Connect";
            this.DesignMessage = "Connect to oracle %var%, user: %var%, password: %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Oracle;
            this.ReturnType = typeof(Pelrivex.BatchJobDesignerLib.OracleLib.OracleConnection);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            // The password comes third and is a plain string like the other two.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            // AddLast keeps insertion order, so this array's order is the order of the %var%
            // placeholders.
            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
