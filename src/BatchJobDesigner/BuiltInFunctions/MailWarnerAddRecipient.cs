/*
 * Adds recipients to the MailWarner given as the first argument. Every returnable in argument one
 * is run, and each must yield a PriorityRecipient whose mail and priority are passed to
 * AddRecipient.
 */
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class MailWarnerAddRecipient : FuncTwoArg
    {
        FunctionArgument RecipientsArg;
        protected override void OnLoad()
        {
            // Argument one is kept whole so that ExecuteCode can walk every returnable in it, not
            // only the first one that SecondArg would run.
            RecipientsArg = Args[1];
        }
        public override object ExecuteCode()
        {
            // The warner is evaluated once, before the loop, so every recipient goes to the same
            // instance.
            MailWarner w = (MailWarner)FirstArg;
            foreach (var ret in RecipientsArg.ReturnableList)
            {
                PriorityRecipient recp = (PriorityRecipient)ret.Execute();
                w.AddRecipient(recp.mail, recp.priority);
            }
            return null;
        }
    }
}
