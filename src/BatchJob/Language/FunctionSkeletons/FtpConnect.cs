/*
 * Describes an FTP connection skeleton that returns a BytesRoad FtpClient, so the connection can
 * be passed on as a value to later steps. Its four arguments follow the order of the design
 * message: host, port, user and password.
 */
using System.Linq;
using System.Collections.Generic;
using BytesRoad.Net.Ftp;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class FtpConnect : FunctionSkeleton
    {
        public FtpConnect()
        {
            FunctionName="ftp_connect";
            DesignName="Open's a ftp connection";
            DesignMessage="Connect to %var%:%var%, user: %var%, password: %var%";
            DesignComment="Connects to a ftp server";
            Catagory=DesignCatagory.Ftp;
            ReturnType=typeof(FtpClient);
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                // The port argument is the only int among the four and is prefilled with 21, the
                // standard FTP control port. The other three arguments are plain strings.
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(int ),StartingValue=21});
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                
            Arguments=argumentList.ToArray();
        }
    }
}
