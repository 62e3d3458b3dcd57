/*
 * Builds a MailWarner that uses the first two string arguments as sender and SMTP client and takes
 * its program name from Enviroment.
 */
using System;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class MailWarnerCreate : FuncSameThreeArg<String>
    {
        public override object ExecuteCode()
        {
            return new MailWarner() { From = FirstArg, SmtpClient = SecondArg, ProgramName = Enviroment.ProgramName };
        }
    }
}
