/*
 * Describes file_move_adv, a void File function that takes a source path, a target path and an
 * overwrite flag, in the order of the three %var% in its message.
 */
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class FileMoveAdv : FunctionSkeleton
    {
        public FileMoveAdv()
        {
            FunctionName = "file_move_adv";
            DesignName = "Moves a file Advanced";
            DesignMessage = "Move file: %var%, to %var%, Overwrite=%var%";
            DesignComment = "";
            Catagory = DesignCatagory.File;
            ReturnType = typeof(void);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            args.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            args.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(bool);
            // The overwrite flag starts as a boxed true through StartingValue, the only default
            // among the three arguments. The two path strings have no presets, so HasPreset stays
            // false for them.
            arg.StartingValue = true;
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
