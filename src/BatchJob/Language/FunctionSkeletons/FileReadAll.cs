/*
 * Describes file_read_all, a File function with a string result and one string argument, which
 * fills the single %var% of the message.
 */
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class FileReadAll : FunctionSkeleton
    {
        public FileReadAll()
        {
            FunctionName = "file_read_all";
            DesignName = "Reall all text";
            DesignMessage = "Read text from %var%";
            DesignComment = "";
            Catagory = DesignCatagory.File;
            ReturnType = typeof(string);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            args.AddLast(arg);

            // No starting value is given, so the path argument begins with StartingValue null.
            Arguments = args.ToArray();
        }
    }
}
