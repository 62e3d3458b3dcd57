/*
 * Runs a non-query SQL command, taken from the second argument, on the OracleConnection in the
 * first. The command text is logged before and a headline after. It returns null, so any row count
 * is dropped.
 */
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesignerLib.OracleLib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class SqlRunScript : BaseFunctions.FuncTwoArg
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
            logHeadline("Oracle - SQL Command Execution");
            logEntry("Command: " + script);
        }

        protected override void LogAfterAction()
        {
            logHeadline("SQL Command successfully completed");
        }

        public override object ExecuteCode()
        {
            
            // runCommand prepares the text as a single CommandType.Text command and runs it on the
            // connection already opened.
            conn.runCommand(script);
            return null;
            
        }
    }
}
