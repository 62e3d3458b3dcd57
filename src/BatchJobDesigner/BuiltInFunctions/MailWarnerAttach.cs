/*
 * Adds the file path in the first argument to the attachments of the MailWarner passed second. The
 * file is only turned into an Attachment when SendMail runs.
 */
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class MailWarnerAttach : BaseFunctions.FuncTwoArg
    {
        public override object ExecuteCode()
        {
            MailWarner mail = (MailWarner)SecondArg;
            mail.AddAttachment((string)(FirstArg));

            return null;
        }
    }
}
