/*
 * Builds the "if" action skeleton with three named multi-line arguments: "conditions" of type
 * bool, then "then" and "else", both void, which hold the actions for each branch. Unlike
 * IfSingle, every slot here sets ArgumentName and DesignName and is MultiLine.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class If : FunctionSkeleton {

        public If()
            : base() {
            this.FunctionName = "if";
            this.DesignName = "If Then Else";
            this.DesignMessage = "If (Condition is True) then do (Then Actions) else do (Else Actions)";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.General;
            this.ReturnType = typeof(void);
            this.Action = true;
            
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                // ArgumentName differs across the three blocks ("conditions", "then" and "else").
                // The last two share InputType void and MultiLine true, so their names and their
                // order in the array are what separate the branches.
                arg.ArgumentName = "conditions";
                arg.DesignName = "If - Conditions";
                arg.InputType = typeof(bool);
                arg.MultiLine = true;
                args.AddLast(arg);
            }
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.ArgumentName = "then";
                arg.DesignName = "Then - Actions";
                arg.InputType = typeof(void);
                arg.MultiLine = true;
                args.AddLast(arg);
            }
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.ArgumentName = "else";
                arg.DesignName = "Else - Actions";
                arg.InputType = typeof(void);
                arg.MultiLine = true;
                args.AddLast(arg);
            }
            this.Arguments = args.ToArray();
        }
    }
}
