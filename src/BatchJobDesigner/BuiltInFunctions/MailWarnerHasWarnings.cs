/*
 * Returns whether the MailWarner argument holds at least one message from AddMessage. SendMail
 * needs at least one message before it builds a mail.
 */
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class MailWarnerHasWarnings : BaseFunctions.FuncSameOneArg<MailWarner>
    {
        public override object ExecuteCode()
        {
            MailWarner m = FirstArg;
            return m.HasMessages;
        }
    }
}
