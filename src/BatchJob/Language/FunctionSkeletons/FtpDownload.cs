/*
 * Describes ftp_download, a void Ftp function that takes a client, a source path, a target path
 * and an overwrite flag, listed in the order of the four %var% in its message.
 */
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;
using BytesRoad.Net.Ftp;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class FtpDownload : FunctionSkeleton
    {
        public FtpDownload()
        {
            FunctionName = "ftp_download";
            DesignName = "Download file from ftp";
            DesignMessage = "Ftp: %var% Download from %var% to %var%, overwrite %var%";
            DesignComment = "";
            Catagory = DesignCatagory.Ftp;
            ReturnType = typeof(void);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            arg = new FunctionSkeletonArgument(this);
            // The client comes first as an FtpClient, the same type that ftp_disconnect takes.
            arg.InputType = typeof(FtpClient);
            args.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            args.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            args.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(bool);
            // Overwrite starts as true, as in file_move_adv, while the two path strings get no
            // default.
            arg.StartingValue = true;
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
