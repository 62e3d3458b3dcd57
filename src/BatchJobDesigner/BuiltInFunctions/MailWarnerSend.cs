/*
 * Sends the mail gathered by the MailWarner argument by calling its SendMail, and returns null.
 */
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class MailWarnerSend : FuncSameOneArg<MailWarner>
    {
        public override object ExecuteCode()
        {
            MailWarner mw = FirstArg;
            mw.SendMail();
            return null;
        }
        
    }
}
