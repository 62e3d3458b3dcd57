/*
 * Describes newline, a General function with a string result and no arguments, shown as <New
 * Line>.
 */
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class NewLine : FunctionSkeleton
    {
        public NewLine()
        {
            FunctionName = "newline";
            DesignName = "New Line";
            DesignMessage = "<New Line>";
            DesignComment = "forces the string into a line break";
            Catagory = DesignCatagory.General;
            ReturnType = typeof(string);

            // An empty array, not null, marks that no argument is taken.
            Arguments = new FunctionSkeletonArgument[0];
        }
    }
}
