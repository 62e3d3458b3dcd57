using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Returns Extension of File
    /// </summary>
    public class GetFileNameExt : FunctionSkeleton
    {
        public GetFileNameExt()
        {
            this.FunctionName = "get_file_ext";
            this.DesignName = "Extension of file";
            this.DesignMessage = "extension of %var%";
            // For example, with the path C:\pelrivex\test.log, DesignComment gives "log" as the
            // result, with no leading dot.
            this.DesignComment = "for instance C:\\pelrivex\\test.log will return log";
            
            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(string);
            this.Action = true;

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
