/*
 * Describes mailwarner_send, a void Mail_Warning action whose one argument has the same MailWarner
 * type that mailwarner_create returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class MailWarnerSend : FunctionSkeleton
    {
        public MailWarnerSend()
        {
            FunctionName = "mailwarner_send";
            DesignName = "Send mail";
            DesignMessage = "Send mail %var% ";
            DesignComment = "the mail will not be sent if there are no messages or there are no recipients";
            Catagory = DesignCatagory.Mail_Warning;
            ReturnType = typeof(void);
            Action = true;

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            arg = new FunctionSkeletonArgument(this);
            // The type is fully qualified since BatchJobDesignerLib is not imported here.
            arg.InputType = typeof(Pelrivex.BatchJobDesignerLib.MailWarner);
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
