/*
 * Describes a DataStorage skeleton that saves the data held in one System.Xml.XmlDocument argument
 * to a file and returns void. No path argument is declared, so the file cannot be picked as an
 * argument of this step.
 */
using System.Linq;
using System.Collections.Generic;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class XmlDataSave : FunctionSkeleton
    {
        public XmlDataSave()
        {
            FunctionName="xml_data_save";
            DesignName="Save Xml data file";
            DesignMessage="Save xml data: %var%";
            DesignComment="Saves data stored on it, on a file";
            Catagory=DesignCatagory.DataStorage;
            ReturnType=typeof(void);
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(System.Xml.XmlDocument )});
                
            Arguments=argumentList.ToArray();
        }
    }
}
