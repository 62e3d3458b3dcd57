/*
 * Sets up "set_variable", a General action with no return value. The first argument is an
 * IVariable shown as "Variable"; the second is a void-typed argument marked Locked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language.Interfaces;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class SetVariable : FunctionSkeleton {

        public SetVariable()
            : base() {
            this.FunctionName = "set_variable";
            this.DesignName = "Set variable";
            this.DesignMessage = "set %var% = %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.General;
            this.ReturnType = typeof(void);
            this.Action = true;
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(IVariable);
                arg.DesignName = "Variable";
                args.AddLast(arg);
            }
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(void);
                // Locked is set only on this void value slot in these skeletons. Unlike in
                // CreateStringListVariable, the IVariable argument here has no AllowedBaseTypes
                // restriction.
                arg.Locked = true;
                args.AddLast(arg);
            }
            this.Arguments = args.ToArray();
        }
    }
}
