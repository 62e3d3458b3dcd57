/*
 * Describes list_files, a File function that takes one folder path string and returns a
 * List<string> of file names. The design comment says these include files in subfolders.
 */
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;
using System.IO;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class ListOfFileNames : FunctionSkeleton
    {
        public ListOfFileNames()
        {
            FunctionName = "list_files";
            DesignName = "List of File names";
            DesignMessage = "List file names in %var%";
            DesignComment = "creates a list of all files in folder(including files in folders inside the given folder), in form path\\filename.ext";
            Catagory = DesignCatagory.File;
            ReturnType = typeof(List<string>);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            // The folder path is the only argument, with no starting value or presets.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
