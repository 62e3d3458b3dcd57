/*
 * Describes "get_file_write_date", which maps one string path argument to a DateTime result in the
 * File catagory, without setting Action.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class GetFileWriteDate : FunctionSkeleton {

        public GetFileWriteDate()
            : base() {
            this.FunctionName = "get_file_write_date";
            this.DesignName = "Last date written";
            this.DesignMessage = "Date of %var% is last written to";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(DateTime);
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(string);
                args.AddLast(arg);
            }
            // The array holds just the path argument, matching the single %var% in "Date of %var%
            // is last written to".
            this.Arguments = args.ToArray();
        }
    }
}
