/*
 * Sets up the "create_string_list_variable" action. Its first argument is an IVariable limited
 * through AllowedBaseTypes to List<string>, and its second is a multi-line string argument named
 * "new_string" for the strings to add.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language.Interfaces;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class CreateStringListVariable : FunctionSkeleton {

        public CreateStringListVariable()
            : base() {
            this.FunctionName = "create_string_list_variable";
            this.DesignName = "Create string list";
            this.DesignMessage = "Set %var%=new list of strings";
            this.DesignComment = "everytime you add a new string a line splitter will be added";
            this.Catagory = DesignCatagory.General;
            this.ReturnType = typeof(void);
            this.Action = true;
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(IVariable);
                // AllowedBaseTypes is created fresh for this argument and given a single key,
                // List<string>, with a null value, so only the key carries information. A second
                // Add of the same type would throw, because Dictionary rejects duplicate keys.
                arg.AllowedBaseTypes = new Dictionary<Type, object>();
                arg.AllowedBaseTypes.Add(typeof(List<string>),null);
                args.AddLast(arg);
            }
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(string);
                arg.MultiLine = true;
                arg.ArgumentName = "new_string";
                arg.DesignName = "Add - String";
                args.AddLast(arg);
            }
            this.Arguments = args.ToArray();
        }
    }
}
