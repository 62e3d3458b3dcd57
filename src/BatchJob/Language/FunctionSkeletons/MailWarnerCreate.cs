/*
 * Describes mailwarner_create, a Mail_Warning action that returns a MailWarner built from two
 * strings: the sender first, then the smtp server named in the message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class MailWarnerCreate : FunctionSkeleton
    {
        public MailWarnerCreate()
        {
            FunctionName = "mailwarner_create";
            DesignName = "Create a warning mail";
            DesignMessage = "Create mail warner from: %var% using smtp: %var%";
            DesignComment = "";
            Catagory = DesignCatagory.Mail_Warning;
            // The return type is fully qualified because BatchJobDesignerLib is not imported in
            // this file.
            ReturnType = typeof(Pelrivex.BatchJobDesignerLib.MailWarner);

            Action = true;
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            // Both arguments are strings, and their order follows "from" then "smtp" in the
            // message.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            args.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
