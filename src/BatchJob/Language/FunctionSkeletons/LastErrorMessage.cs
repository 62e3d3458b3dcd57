
/*
 * Describes "last_error_msg", a General skeleton that returns a string and takes no arguments.
 */
namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class LastErrorMessage : FunctionSkeleton {

        public LastErrorMessage() {
            this.FunctionName = "last_error_msg";
            this.DesignName = "Last error message";
            this.DesignMessage = "<Last error>";
            this.DesignComment = "This only works inside On Fail in a program segment";
            this.Catagory = DesignCatagory.General;
            this.ReturnType = typeof(string);
            // Arguments is set to an empty array rather than left unassigned. The parameterless
            // base constructor still runs implicitly, even though no ": base()" is written.
            this.Arguments = new FunctionSkeletonArgument[0];
        }
    }
}
