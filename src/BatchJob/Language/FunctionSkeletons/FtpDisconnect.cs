/*
 * Describes ftp_disconnect, a void Ftp function whose one argument is typed FtpClient from the
 * BytesRoad.Net.Ftp library.
 */
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;
using BytesRoad.Net.Ftp;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class FtpDisconnect : FunctionSkeleton
    {
        public FtpDisconnect()
        {
            FunctionName = "ftp_disconnect";
            DesignName = "Disconnect";
            DesignMessage = "Disconnect ftp connection %var%";
            DesignComment = "";
            Catagory = DesignCatagory.Ftp;
            ReturnType = typeof(void);

            LinkedList<FunctionSkeletonArgument> args = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;
            arg = new FunctionSkeletonArgument(this);
            // The argument's InputType is the FtpClient type itself, the same type ftp_download
            // uses for its first argument.
            arg.InputType = typeof(FtpClient);
            args.AddLast(arg);

            Arguments = args.ToArray();
        }
    }
}
