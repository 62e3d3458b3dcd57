using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;
using System.IO;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Describes a function returning the file name from a path with its folder and extension
    /// removed, for instance C:\pelrivex\test.log gives test.
    /// </summary>
    public class GetFileNameWithoutExt : FunctionSkeleton
    {
        public GetFileNameWithoutExt()
        {
            FunctionName = "get_file_name_without_ext";
            DesignName = "Name from a filepath without extension";
            DesignMessage = "FilenameWithoutExtension(%var%)";
            DesignComment = "for instance C:\\pelrivex\\test.log will return test";
            Catagory = DesignCatagory.File;
            ReturnType = typeof(string);
            // Marked as an action although it returns a string.
            Action = true;

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
