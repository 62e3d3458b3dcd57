/*
 * Describes a DataStorage skeleton that returns a bool telling whether an XmlDocument contains an
 * entry. The document is the first argument and the string looked for is the second, in the order
 * of the design message "%var% contains %var%".
 */
using System.Linq;
using System.Collections.Generic;
using System.Xml;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class XmlDataHas : FunctionSkeleton
    {
        public XmlDataHas()
        {
            FunctionName="xml_data_has";
            DesignName="Does xml data from var exists?";
            DesignMessage="%var% contains %var%";
            DesignComment="";
            Catagory=DesignCatagory.DataStorage;
            ReturnType=typeof(bool);
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(XmlDocument )});
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                
            Arguments=argumentList.ToArray();
        }
    }
}
