using System;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class MailWarnerAddWarning : FuncThreeArg
    {

        public override bool CanAutoLog
        {
            get
            {
                return true;
            }
        }

        protected override bool DefaultAutLog()
        {
            return true;
        }

        public override object ExecuteCode()
        {
            string message = (string)FirstArg;
            MailWarner mw = (MailWarner)SecondArg;
            Priority prior = (Priority)ThirdArg;
            // Every warning above None raises the process exit code by one, so the exit code
            // counts the warnings sent.
            if (!Equals(prior, Priority.None)) Environment.ExitCode++;
            mw.AddMessage(message, prior);

            logAutoHeadline("Warning sent with mail: " + message);

            return null;
        }
    }
}
