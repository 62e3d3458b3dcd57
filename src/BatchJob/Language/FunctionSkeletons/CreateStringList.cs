using System.Linq;
using System.Collections.Generic;
using System;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Catalog entry for an operation that takes no arguments and yields an empty list of strings.
    /// </summary>
    public class CreateStringList : FunctionSkeleton
    {
        public CreateStringList()
        {
            FunctionName="create_string_list";
            DesignName="Create a String List";
            DesignMessage="Create an empty list of strings";
            DesignComment="";
            Catagory=DesignCatagory.General;
            ReturnType=typeof(List<string>);
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            
            Arguments=argumentList.ToArray();
        }
    }
}
