/*
 * Opens an FTP session in active mode with address, port, user name and password from its four
 * arguments, and returns the logged-in client for later FTP functions.
 */
using System;
using BytesRoad.Net.Ftp;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class FtpConnect : BaseFunctions.FuncFourArg
    {
        public override object ExecuteCode()
        {
            string FtpSiteAddress = (string)FirstArg;
            int FtpPort = (int)SecondArg;
            string UserName = (string)ThirdArg;
            string Password = (string)FourthArg;
            // Only server and user are logged; the password is not written to the log.
            logHeadline("FTP is connecting:");
            logEntry("Server: " + FtpSiteAddress);
            logEntry("User ID: " + UserName);

            FtpClient clientFtp = new FtpClient();
            GC.KeepAlive(clientFtp);
                clientFtp.PassiveMode = false;
                clientFtp.Connect(2000000, FtpSiteAddress, FtpPort);
                clientFtp.Login(20000000, UserName, Password);
                return clientFtp;           
        }
    }
}
