/*
 * Declares a File-category step that returns a List<string> of file names from three arguments in
 * order: a folder path, a selection pattern and a search option. By its DesignComment, the pattern
 * works like *.* or *.txt and each entry has the form path\filename.ext. The third argument is
 * limited to two presets.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Creates a list of file names in a folder.
    /// </summary>
    public class ListOfFileNamesAdvanced : FunctionSkeleton
    {
        public ListOfFileNamesAdvanced()
        {
            this.FunctionName = "list_files_adv";
            this.DesignName = "List of File names Advanced";
            this.DesignMessage = "List file names in %var% select: %var%, option: %var%";
            this.DesignComment = "creates a list of all files in folder, select can be *.* to select all or *.txt to only select txt, in form path\\filename.ext";

            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(List<string>);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            // The two presets pair a display label with a SearchOption value: AllDirectories also
            // searches subfolders, while TopDirectoryOnly searches the given folder alone.
            // PresetOnly is set so that this argument offers just these two choices.
            arg.InputType = typeof(System.IO.SearchOption);
            arg.PresetOnly = true;
            arg.Presets = new Preset[]{new Preset("Search all folders",System.IO.SearchOption.AllDirectories),
                        new Preset("Search current Folder only",System.IO.SearchOption.TopDirectoryOnly)
                };
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
