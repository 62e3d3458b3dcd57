/*
 * Describes a file-size query in the File category. It takes one string argument, shown as the
 * file in the design message, and returns an int. Action is left unset.
 */
using System.Linq;
using System.Collections.Generic;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class GetFileLength : FunctionSkeleton
    {
        public GetFileLength()
        {
            FunctionName="get_file_length";
            DesignName="Size of file";
            DesignMessage="size of %var%";
            DesignComment="";
            Catagory=DesignCatagory.File;
            ReturnType=typeof(int);
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                
            Arguments=argumentList.ToArray();
        }
    }
}
