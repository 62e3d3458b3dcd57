using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Returns the name of the given file
    /// </summary>
    public class GetFileName : FunctionSkeleton
    {
        public GetFileName()
        {
            this.FunctionName = "get_file_name";
            this.DesignName = "Name from a filepath";
            this.DesignMessage = "Filename(%var%)";
            // For example, with the path C:\pelrivex\test.log, DesignComment gives "test.log" as
            // the result, extension included. GetFileNameExt gives "log" for the same path.
            this.DesignComment = "for instance C:\\pelrivex\\test.log will return test.log";
            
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
