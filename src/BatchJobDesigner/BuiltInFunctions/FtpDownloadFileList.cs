/*
 * Lists a directory on an FTP server through the FtpClient passed as the first argument. It
 * returns a dictionary from each item's name to its date. The directory comes from the second
 * argument and is logged before the listing.
 */
using System.Collections.Generic;
using System.Linq;
using BytesRoad.Net.Ftp;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Pelrivex.BatchJobDesigner;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class FtpDownloadFileList : FuncTwoArg
    {
        private FtpClient client;
        private string indir;
        
        protected override void InitializeFunction()
        {
            client = (FtpClient)FirstArg;
            indir = (string)SecondArg;
        }

        public override bool CanAutoLog { get { return true; } }

        protected override void LogBeforeAction()
        {
            logAutoHeadline("Ftp - Retrieve File List");
            logAutoEntry("From dir: " + indir);
        }

        protected override void LogAfterAction()
        {
            logAutoEntry("Ftp - Download completed");
        }

        public override object ExecuteCode()
        {
            FtpItem[] items = client.GetDirectoryList(30000, indir);
            Dictionary<string, object> Ans = new Dictionary<string, object>();
            // Names become dictionary keys, so two items with the same name make Add throw
            // ArgumentException and no result is returned.
            var asDictionary = items.Select(item => new KeyValuePair<string, object>(item.Name, item.Date));
            foreach (var kp in asDictionary)
                Ans.Add(kp.Key, kp.Value);
            
            return Ans;
        }
    }
}
