/*
 * Builds a PriorityRecipient from an address and a Priority, and returns it without adding it to
 * any MailWarner.
 */
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class MailWarnerCreateRecipient : BaseFunctions.FuncTwoArg
    {
        public override object ExecuteCode()
        {
            return new PriorityRecipient() { mail = (string)FirstArg, priority = (Priority)SecondArg };
        }
    }
}
