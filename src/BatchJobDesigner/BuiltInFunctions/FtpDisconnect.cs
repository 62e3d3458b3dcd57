using BytesRoad.Net.Ftp;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    /// <summary>
    /// Ends the session of a client returned by FtpConnect, with 2000 as the timeout.
    /// </summary>
    public class FtpDisconnect : BaseFunctions.FuncSameOneArg<FtpClient>
    {
        public override object ExecuteCode()
        {
            FtpClient clientFtp = FirstArg;
            logHeadline("Ftp: "+clientFtp.ToString()+" - Disconnect");
            clientFtp.Disconnect(2000);
            return null;
        }
    }
}
