using System.Collections.Generic;
using System.Linq;
using BytesRoad.Net.Ftp;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Describes listing a remote folder over FTP: the client and the folder; returns a string
    /// dictionary from each entry name to its date.
    /// </summary>
    public class FtpDownloadFileList : FunctionSkeleton
    {
        public FtpDownloadFileList()
        {
            FunctionName = "ftp_download_file_list";
            DesignName = "Get the file list of a ftp folder";
            DesignMessage = "Ftp: %var% List files in %var%";
            DesignComment = "";
            Catagory = DesignCatagory.Ftp;
            ReturnType = typeof(Dictionary<string, object>);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(FtpClient);
            args.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
