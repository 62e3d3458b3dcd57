/*
 * Describes a DataStorage skeleton that adds a value to a named list inside an XmlDocument, shown
 * as Xml - doc[name] <- value. It returns void.
 */
using System.Linq;
using System.Collections.Generic;
using System.Xml;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class XmlDataAddToList : FunctionSkeleton
    {
        public XmlDataAddToList()
        {
            FunctionName="xml_data_add_to_list";
            DesignName="Add to xml data list";
            DesignMessage="Xml - %var%[%var%] <- %var%";
            DesignComment="";
            Catagory=DesignCatagory.DataStorage;
            ReturnType=typeof(void);
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            // The arguments follow the design message: the XmlDocument, then a string list name,
            // then the string to add.
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(XmlDocument )});
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                
            Arguments=argumentList.ToArray();
        }
    }
}
