using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Adds recipient strings to a mail warner, the recipients are assigned default priority none.
    /// </summary>
    public class MailWarnerAddRecipient : FunctionSkeleton
    {
        public MailWarnerAddRecipient()
        {
            // This FunctionName differs in word order from DesignName and the class name. It is
            // kept exactly as written.
            this.FunctionName = "set_many_recipients_mailwarner";
            this.DesignName = "Add many recipients to Mail";
            this.DesignMessage = "Add recipients to %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Mail_Warning;
            this.ReturnType = typeof(void);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(Pelrivex.BatchJobDesignerLib.MailWarner);
            t_arguments.AddLast(arg);

            // This is a multi-line list of PriorityRecipient entries, so it has no %var% in
            // DesignMessage. The single placeholder there stands for the MailWarner.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(Pelrivex.BatchJobDesignerLib.PriorityRecipient);
            arg.MultiLine = true;
            // ArgumentName and DesignName are set here, as on the other multi-line arguments,
            // while the single-value arguments leave them unset.
            arg.ArgumentName = "mail_recipients";
            arg.DesignName = "Add - Recipient";
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
