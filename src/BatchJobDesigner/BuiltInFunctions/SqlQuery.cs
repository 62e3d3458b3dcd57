/*
 * Runs a query through the OracleConnection in the first argument and reshapes the result table
 * into a dictionary keyed by column. Each key is a column name, and each value is a List<string>
 * of that column's values in row order. GetStringDictionaryFromKey can then read a column by name.
 * The query text is logged before it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesignerLib.OracleLib;
using System.Data;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class SqlQuery : BaseFunctions.FuncTwoArg
    {
        OracleConnection conn;
        string script;

        protected override bool DefaultAutLog()
        {
            return true;
        }

        public override bool CanAutoLog
        {
            get
            {
                return true;
            }
        }

        protected override void InitializeFunction()
        {
            conn = (OracleConnection)FirstArg;
            script = (string)SecondArg;
        }

        protected override void LogBeforeAction()
        {
            logHeadline("Oracle - SQL Query Execution");
            logEntry("Query: " + script);
        }

        protected override void LogAfterAction()
        {
            logHeadline("SQL Query successfully completed");
        }

        public override object ExecuteCode()
        {
            // Make return value
            Dictionary<string, Object> ret = new Dictionary<string, object>();

            // Run script
            DataTable table = conn.getTable(script);

            // Extract information
            DataRow[] rows = table.Select();
            // Example: rows (1,'a') and (2,'b') in columns ID and NAME give ID → ["1","2"] and
            // NAME → ["a","b"]. A DBNull cell becomes an empty string through ToString.
            foreach (DataColumn col in table.Columns)
            {
                List<string> field = new List<string>();
                foreach (DataRow row in rows)
                {
                    string data = row[col].ToString();
                    field.Add(data);
                }
                ret.Add(col.ColumnName, field);
            }
            return ret;
        }
    }
}
