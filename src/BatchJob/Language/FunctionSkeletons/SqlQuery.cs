/*
 * Describes the sql_query designer block, filed under the Oracle category. It takes an
 * OracleConnection and a query string and returns a Dictionary<string, object>.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Skeleton for performing a SQL query and getting back a result.
    /// </summary>
    public class SqlQuery : FunctionSkeleton
    {
        public SqlQuery()
        {
            this.FunctionName = "sql_query";
            this.DesignName = "Run sql query";
            // The \n in DesignMessage starts a new line before the second %var%, which is the
            // query text.
            this.DesignMessage = "Server: %var%, Sql query:\n%var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Oracle;
            // The result is the same Dictionary<string, object> type that SizeOfDictionary
            // accepts, so a query result can feed that block.
            this.ReturnType = typeof(Dictionary<string, object>);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(Pelrivex.BatchJobDesignerLib.OracleLib.OracleConnection);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
