/*
 * Describes the xml_data_open designer block in the DataStorage category, which takes one path
 * string and returns an XmlDocument. That document is the input XmlDataGet expects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Will load in a xml file.
    /// </summary>
    public class XmlDataOpen : FunctionSkeleton
    {
        public XmlDataOpen()
        {
            this.FunctionName = "xml_data_open";
            this.DesignName = "Start a Xml data file";
            this.DesignMessage = "Start xml data: %var%";
            this.DesignComment = "If there is a file the data will be loaded into the program, file won't keep open, otherwise it will prepare a new file.";
            this.Catagory = DesignCatagory.DataStorage;
            this.ReturnType = typeof(XmlDocument);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            // Per its DesignComment, this string names a file that is loaded if it exists and is
            // not kept open; otherwise a new document is prepared.
            arg.InputType = typeof(String);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
