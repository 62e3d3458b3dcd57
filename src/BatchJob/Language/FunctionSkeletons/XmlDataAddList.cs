/*
 * Defines "xml_data_add_list", a DataStorage skeleton with no return value. It takes an
 * XmlDocument, a string key and a List<string>, in the order of "Xml - %var%[%var%] = %var%".
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class XmlDataAddList : FunctionSkeleton {

        /// <summary>
        /// The constructor omits ": base()", yet C# still runs the parameterless base constructor
        /// first. It does not set Action, unlike most other void skeletons here.
        /// </summary>
        public XmlDataAddList() {
            this.FunctionName = "xml_data_add_list";
            this.DesignName = "Set xml data list";
            this.DesignMessage = "Xml - %var%[%var%] = %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.DataStorage;
            this.ReturnType = typeof(void);
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(XmlDocument);
                args.AddLast(arg);
            }
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(string);
                args.AddLast(arg);
            }
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(List<string>);
                args.AddLast(arg);
            }
            this.Arguments = args.ToArray();
        }
    }
}
