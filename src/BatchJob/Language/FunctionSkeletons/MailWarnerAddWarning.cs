/*
 * Describes the mailwarner_add_warning designer action, which takes a warning text, the MailWarner
 * it goes to and a Priority, and returns nothing. The arguments are appended in that order and
 * then copied to Arguments. This keeps the text, warner, priority order that the three %var%
 * markers in DesignMessage read in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Adds a warning of a priority to a mail warner; MailWarnerSend mails the warnings.
    /// </summary>
    public class MailWarnerAddWarning : FunctionSkeleton
    {
        public MailWarnerAddWarning()
        {
            this.FunctionName = "mailwarner_add_warning";
            this.DesignName = "Add warning";
            this.DesignMessage = "Warning: %var% to %var%, priority: %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Mail_Warning;
            this.ReturnType = typeof(void);
            this.Action = true;

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(MailWarner);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(Priority);
            // Each Preset pairs a display label with one Priority value: None, Low, Medium and
            // High. The argument is also flagged PresetOnly.
            arg.Presets = new Preset[]{new Preset("None",Priority.None)
                    , new Preset("Low",Priority.Low)
                    , new Preset("Medium",Priority.Medium)
                    , new Preset("High",Priority.High)
            };
            arg.PresetOnly = true;
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
