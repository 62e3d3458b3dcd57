/*
 * Describes the mailwarner_create_recipient designer block, which takes an address string and a
 * Priority and returns a PriorityRecipient. It is also marked as an Action. The address is the
 * first argument and the priority the second, matching the Addresse and Recieve markers in
 * DesignMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Adds recipient strings with given priority to a mail warner.
    /// </summary>
    public class MailWarnerCreateRecipient : FunctionSkeleton
    {
        public MailWarnerCreateRecipient()
        {
            this.FunctionName = "mailwarner_create_recipient";
            this.DesignName = "Create recipient";
            this.DesignMessage = "Addresse: %var%, Recieve: %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Mail_Warning;
            this.ReturnType = typeof(Pelrivex.BatchJobDesignerLib.PriorityRecipient);
            this.Action = true;

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(Priority);
            // The preset labels present each Priority as a lower bound, so Low is shown as "Low or
            // higher", while High is shown as "Highest only". PresetOnly is set on this argument.
            arg.Presets = new Preset[]{new Preset("None or higher",Priority.None)
                    , new Preset("Low or higher",Priority.Low)
                    , new Preset("Medium or higher",Priority.Medium)
                    , new Preset("Highest only",Priority.High)
            };
            arg.PresetOnly = true;
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
