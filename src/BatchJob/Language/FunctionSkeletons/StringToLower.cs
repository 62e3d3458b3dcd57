/*
 * Describes the string_to_lower designer block in the General category, with one string argument
 * and a string result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Describes a function taking a string and giving it in lower case.
    /// </summary>
    public class StringToLower : FunctionSkeleton
    {
        public StringToLower()
        {
            FunctionName = "string_to_lower";
            DesignName = "String to lower case";
            // The one %var% stands for the single argument, so the designer text reads as the
            // input followed by "in lower case".
            DesignMessage = "%var% in lower case";
            DesignComment = "returns a new string where every letter is in lower case";
            Catagory = DesignCatagory.General;
            ReturnType = typeof(string);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(String);
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
