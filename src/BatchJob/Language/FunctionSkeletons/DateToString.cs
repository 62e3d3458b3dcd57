/*
 * Builds the "convert_date_to_string" skeleton, which returns a string from a DateTime and a
 * format string. The format argument offers two presets, so a day-first or a month-first pattern
 * can be picked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class DateToString : FunctionSkeleton {

        public DateToString()
            : base() {
            this.FunctionName = "convert_date_to_string";
            this.DesignName = "Date to string";
            this.DesignMessage = "DateToString(%var%,format=%var%)";
            this.DesignComment = "if format is set to dd-MM-yyyy then it will return the date 06/02-1990 as a string \"06-02-1990\"";
            this.Catagory = DesignCatagory.Conversion;
            this.ReturnType = typeof(string);
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(DateTime);
                args.AddLast(arg);
            }
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(string);
                // Each Preset pairs a display label with a value. Both values use .NET custom
                // format specifiers, where dd is the two-digit day, MM the two-digit month and
                // yyyy the four-digit year, so the two presets differ only in whether day or month
                // comes first.
                arg.Presets = new Preset[] { new Preset("European - dd-MM-yyyy", "dd-MM-yyyy"), new Preset("American - MM-dd-yyyy", "MM-dd-yyyy") };
                args.AddLast(arg);
            }
            this.Arguments = args.ToArray();
        }
    }
}
