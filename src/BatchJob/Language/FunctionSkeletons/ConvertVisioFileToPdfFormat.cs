using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    /// <summary>
    /// Designer action that exports every page of a Visio drawing to a PDF file.
    /// </summary>
    public class ConvertVisioFileToPdfFormat : FunctionSkeleton {

        public ConvertVisioFileToPdfFormat()
            : base() {
            this.FunctionName = "convert_visio_file_to_pdf_format";
            this.DesignName = "Visio file to pdf conversion";
            this.DesignMessage = "Source file: %var%, Destination file: %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.TextFile;
            this.ReturnType = typeof(void);
            this.Action = true;
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                // The first argument is the Visio file and the second is the PDF to write.
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(string);
                args.AddLast(arg);
            }
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(string);
                args.AddLast(arg);
            }
            this.Arguments = args.ToArray();
        }
    }
}
