/*
 * Describes the xml_data_get designer block, which takes an XmlDocument and a key string, returns
 * a string and is shown as "Xml - %var%[%var%]". Its document argument has the type that
 * XmlDataOpen returns, so that block's result can feed this one.
 */
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    /// <summary>
    /// Designer block that reads the string stored under a key in an XML document.
    /// </summary>
    public class XmlDataGet : FunctionSkeleton {

        public XmlDataGet()
            : base() {
            this.FunctionName = "xml_data_get";
            this.DesignName = "Get xml data from var";
            this.DesignMessage = "Xml - %var%[%var%]";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.DataStorage;
            this.ReturnType = typeof(string);
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                // The full name System.Xml.XmlDocument is used because this file has no using for
                // System.Xml.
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
