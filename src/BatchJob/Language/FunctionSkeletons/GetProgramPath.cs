/*
 * Describes a skeleton with no arguments that returns the folder of the running program as a
 * string. The empty LinkedList yields an empty Arguments array, and Action is set explicitly to
 * false.
 */
using System.Linq;
using System.Collections.Generic;
using System;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class GetProgramPath : FunctionSkeleton
    {
        public GetProgramPath()
        {
            FunctionName="get_program_path";
            DesignName="Folder path of this program";
            DesignMessage="Get folder path of this program";
            DesignComment="Gets the folder that this program currently recides in";
            Catagory=DesignCatagory.System;
            ReturnType=typeof(string);
            Action=false;
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            
            Arguments=argumentList.ToArray();
        }
    }
}
