/*
 * Declares "mailwarner_attach", a void Mail_Warning action that takes a file path string and then
 * a MailWarner, as in "Attach file: %var% to %var%".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class MailWarnerAttach : FunctionSkeleton {

        public MailWarnerAttach()
            : base() {
            this.FunctionName = "mailwarner_attach";
            this.DesignName = "Attach file to mail";
            this.DesignMessage = "Attach file: %var% to %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Mail_Warning;
            this.ReturnType = typeof(void);
            this.Action = true;
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(string);
                args.AddLast(arg);
            }
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(MailWarner);
                args.AddLast(arg);
            }
            // The path is at index 0 and the MailWarner at index 1. Any argument appended later
            // with AddLast would land at index 2, after both.
            this.Arguments = args.ToArray();
        }
    }
}
