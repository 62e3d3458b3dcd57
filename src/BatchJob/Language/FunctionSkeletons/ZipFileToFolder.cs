/*
 * Describes an action that adds a file to a zip archive. Three string arguments, the file path,
 * the zip path and a folder inside the zip, follow the order of the design message, and the
 * skeleton returns void.
 */
using System.Linq;
using System.Collections.Generic;
using System;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class ZipFileToFolder : FunctionSkeleton
    {
        public ZipFileToFolder()
        {
            FunctionName="zip_file_to_folder";
            DesignName="Add file to zip folder";
            DesignMessage="File %var% to zip folder: %var%, in folder inside zip: %var%";
            DesignComment="File will be added to the folder";
            Catagory=DesignCatagory.Zip;
            ReturnType=typeof(void);
            Action=true;
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                // The folder-in-zip argument has one preset, "<directly>", whose value is the
                // empty string, meaning no folder inside the zip.
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string ),Presets=new Preset[]{new Preset("<directly>","")}});
                
            Arguments=argumentList.ToArray();
        }
    }
}
