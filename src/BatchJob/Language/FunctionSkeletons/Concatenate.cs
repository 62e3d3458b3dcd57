/*
 * Registers two-string concatenation with the designer as metadata only: a function name, display
 * text, the General category, a string return type and an ordered pair of string arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Combines two strings into one by performing the following operation: str1 + str2
    /// </summary>
    public class Concatenate : FunctionSkeleton
    {
        public Concatenate()
        {
            this.FunctionName = "concatenate";
            this.DesignName = "Concatenate two strings";
            this.DesignMessage = "%var% + %var%";
            this.DesignComment = "Combines two strings into one";
            this.Catagory = DesignCatagory.General;
            this.ReturnType = typeof(string);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            // Arguments go into the array in AddLast order, so this first entry is the left
            // operand of the "%var% + %var%" message.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            // A fresh instance is needed here, because the list holds references: reusing the
            // previous object would store it twice, with only the last settings.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
