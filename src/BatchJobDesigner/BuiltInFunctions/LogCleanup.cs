/*
 * Calls removeOneOldMonthLog on the BatchLogger given as its argument, writing a headline through
 * logAutoHeadline before and after, and returns null.
 */
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class LogCleanup : BaseFunctions.FuncSameOneArg<BatchLogger>
    {
        public override bool CanAutoLog
        {
            get
            {
                return true;
            }
        }

        protected override void LogBeforeAction()
        {
            logAutoHeadline("Cleaning up logs older than 30 days");
        }

        public override object ExecuteCode()
        {
            BatchLogger logger = FirstArg;
            logger.removeOneOldMonthLog();
            return null;
        }

        protected override void LogAfterAction()
        {
            logAutoHeadline("Cleanup has completed");
        }
    }
}
