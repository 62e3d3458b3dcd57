/*
 * Describes the list_folders designer block, which yields a List<string> from a folder path and a
 * search depth. The constructor sets the display texts and the File category, then builds the
 * arguments in a LinkedList and copies them to Arguments. The order of the AddLast calls is
 * therefore the argument order, one argument for each of the two %var% markers in DesignMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Creates a list of folder names in a folder.
    /// </summary>
    public class ListOfFolderNames : FunctionSkeleton
    {
        public ListOfFolderNames()
        {
            this.FunctionName = "list_folders";
            this.DesignName = "List of Folder names";
            this.DesignMessage = "List folder names in %var%, with search depth: %var%";
            this.DesignComment = "creates a list of all files in folder(including files in folders inside the given folder)";
            
            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(List<string>);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            // SearchOption sets the depth. TopDirectoryOnly looks in the given folder alone, and
            // AllDirectories also goes into every folder below it.
            arg.InputType = typeof(System.IO.SearchOption);
            arg.PresetOnly = true;
            arg.Presets = new Preset[]{new Preset("Top Directory only",System.IO.SearchOption.TopDirectoryOnly),
                        new Preset("All Directories",System.IO.SearchOption.AllDirectories)
                };
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
