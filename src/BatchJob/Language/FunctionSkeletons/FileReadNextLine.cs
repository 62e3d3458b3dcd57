/*
 * Describes a file-reading skeleton that returns a string. Its only argument is a StreamReader
 * object rather than a path string, so a reader value must be supplied. Unlike the action
 * skeletons, it leaves Action unset.
 */
using System.Linq;
using System.Collections.Generic;
using System.IO;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class FileReadNextLine : FunctionSkeleton
    {
        public FileReadNextLine()
        {
            FunctionName="file_read_next_line";
            DesignName="Read next line of file";
            DesignMessage="Read next line from %var%";
            DesignComment="";
            Catagory=DesignCatagory.File;
            ReturnType=typeof(string);
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(StreamReader )});
                
            Arguments=argumentList.ToArray();
        }
    }
}
