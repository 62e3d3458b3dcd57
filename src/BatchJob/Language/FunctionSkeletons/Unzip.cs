/*
 * Describes the unzip designer action, which takes a zip file path, a target folder path and a
 * choice for files that already exist, and returns nothing. The three arguments are appended in
 * the order of the three %var% markers in DesignMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Unzips a zip file, takes everything in zip and unzips it into a given folder
    /// </summary>
    public class Unzip : FunctionSkeleton
    {
        public Unzip()
        {
            this.FunctionName = "unzip";
            this.DesignName = "Unzip all";
            this.DesignMessage = "Unzip, zip file: %var% to %var%. On Same file: %var%";
            this.DesignComment = "All files in folder will be unzipped";
            this.Catagory = DesignCatagory.Zip;
            this.ReturnType = typeof(void);
            this.Action = true;

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(System.String);
            t_arguments.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(System.String);
            t_arguments.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            // ExtractExistingFileAction comes from DotNetZip. DoNotOverwrite leaves an existing
            // file alone, OverwriteSilently replaces it and Throw raises an error; the presets
            // show these as Skip, Overwrite and Generate Error.
            arg.InputType = typeof(Ionic.Zip.ExtractExistingFileAction);
            arg.Presets = new Preset[] { new Preset("Skip", Ionic.Zip.ExtractExistingFileAction.DoNotOverwrite),
                new Preset("Overwrite", Ionic.Zip.ExtractExistingFileAction.OverwriteSilently),
                new Preset("Generate Error", Ionic.Zip.ExtractExistingFileAction.Throw) };
            arg.PresetOnly = true;
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
