/*
 * Uploads the local file named by the second argument to the remote path in the third, through the
 * FtpClient in the first, logging headlines around the transfer.
 */
using BytesRoad.Net.Ftp;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class FtpUpload : Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions.FuncFourArg
    {
        public override object ExecuteCode()
        {
            FtpClient client = (FtpClient)FirstArg;
            string from = (string)SecondArg;
            string to = (string)ThirdArg;
            logHeadline("Ftp - Upload");
            logEntry("From: " + from);
            logEntry("To: " + to);
            client.PutFile(200000, to, from);
            logHeadline("Ftp - Upload completed");
            return null;
        }
    }
}
