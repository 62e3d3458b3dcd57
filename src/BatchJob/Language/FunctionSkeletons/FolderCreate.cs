/*
 * Describes an action for creating a folder. Its one string argument holds the path shown in the
 * design message. The return type is void, so the step yields no value, and Action is set to true.
 */
using System.Linq;
using System.Collections.Generic;
using System;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class FolderCreate : FunctionSkeleton
    {
        public FolderCreate()
        {
            FunctionName="folder_create";
            DesignName="Create folder";
            DesignMessage="Create folder in path: %var%";
            DesignComment="";
            Catagory=DesignCatagory.File;
            ReturnType=typeof(void);
            Action=true;
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                
            Arguments=argumentList.ToArray();
        }
    }
}
