/*
 * Describes file_open, a File function that returns a StreamReader from a path and a read
 * direction.
 */
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;
using System.IO;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class FileOpen : FunctionSkeleton
    {
        public FileOpen()
        {
            FunctionName = "file_open";
            DesignName = "Open's a file to be read";
            DesignMessage = "Open file: %var%, read direction: %var%";
            DesignComment = "opens a file stored on a drive to be read.";
            Catagory = DesignCatagory.File;
            ReturnType = typeof(StreamReader);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            args.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(bool);
            // The Presets setter numbers these 0 and 1 in array order, so GetPreset(0) is Top to
            // bottom (true) and GetPreset(1) is Bottom to top (false). HasPreset becomes true.
            arg.Presets = new Preset[2] { new Preset("Top to bottom", true), new Preset("Bottom to top", false) };
            // PresetOnly limits the direction to just these two presets.
            arg.PresetOnly = true;
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
