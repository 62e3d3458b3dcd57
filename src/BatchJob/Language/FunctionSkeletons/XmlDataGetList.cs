/*
 * Declares "xml_data_get_list", which returns a List<string> from an XmlDocument and a string key.
 * It mirrors the shape of XmlDataAddList, minus the list argument.
 */
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class XmlDataGetList : FunctionSkeleton {

        public XmlDataGetList()
            : base() {
            this.FunctionName = "xml_data_get_list";
            this.DesignName = "Get xml data list from var";
            this.DesignMessage = "Xml - %var%[%var%]";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.DataStorage;
            this.ReturnType = typeof(List<string>);
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                // XmlDocument is written fully qualified because System.Xml is not imported in
                // this file. It is the same type XmlDataAddList names through its using directive.
                arg.InputType = typeof(System.Xml.XmlDocument);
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
