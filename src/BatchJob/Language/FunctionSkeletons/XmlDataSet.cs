/*
 * Defines "xml_data_set", a void DataStorage skeleton that takes an XmlDocument, a string key and
 * a string value. Its message is the same as XmlDataAddList's, but the third argument is a string
 * rather than a List<string>.
 */
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons {
    public class XmlDataSet : FunctionSkeleton {

        public XmlDataSet()
            : base() {
            this.FunctionName = "xml_data_set";
            this.DesignName = "Set xml data var";
            this.DesignMessage = "Xml - %var%[%var%] = %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.DataStorage;
            this.ReturnType = typeof(void);
            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(System.Xml.XmlDocument);
                args.AddLast(arg);
            }
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(string);
                args.AddLast(arg);
            }
            {
                FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
                arg.InputType = typeof(string);
                args.AddLast(arg);
            }
            // The second and third arguments are both strings, so only their position keeps key
            // and value apart; swapping those blocks would change no type in the array.
            this.Arguments = args.ToArray();
        }
    }
}
