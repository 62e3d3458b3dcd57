/*
 * Closes the Oracle connection held by the OracleConnection wrapper argument. Its data source is
 * logged before the close and a headline after.
 */
using System.Linq;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesignerLib.OracleLib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class OracleDisconnect : BaseFunctions.FuncSameOneArg<OracleConnection>
    {
        OracleConnection conn;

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
            conn = FirstArg;
        }

        protected override void LogBeforeAction()
        {
            logHeadline("Disconnecting from Oracle server");
            // Reads the public datasource field. Only the three-argument connect overload or the
            // caller sets it; when it is null, the log shows an empty value.
            logEntry("Source: " + conn.datasource);
        }

        protected override void LogAfterAction()
        {
            logHeadline("Disconnected successfully");
        }

        public override object ExecuteCode()
        {
            // disconnect calls Close on the inner connection, so conn must have been created by
            // prepareConnection or connect beforehand.
            conn.disconnect();
            return null;
        }
    }
}
