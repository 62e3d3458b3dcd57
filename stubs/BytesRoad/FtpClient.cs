// Replacement of BytesRoad's FtpClient (a library no registry serves), with only the members
// this project calls. Each call hands the work on to System.Net.FtpWebRequest; timeouts are in
// milliseconds, and failures surface as the WebException that FtpWebRequest throws.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace BytesRoad.Net.Ftp
{
    public class FtpClient
    {
        private string host;
        private int port;
        private NetworkCredential credential;

        public bool PassiveMode { get; set; } = true;

        /// <summary>
        /// Only stores host and port, ignores the timeout and sends nothing, unlike BytesRoad's
        /// Connect, which opens the control connection. Each later request opens its own
        /// connection, so an unreachable host first fails in Login.
        /// </summary>
        public void Connect(int timeout, string host, int port)
        {
            this.host = host;
            this.port = port;
        }

        /// <summary>
        /// Asks the server for the working directory, so a refused login fails here.
        /// </summary>
        public void Login(int timeout, string user, string password)
        {
            credential = new NetworkCredential(user, password);
            Request(timeout, "", WebRequestMethods.Ftp.PrintWorkingDirectory).Close();
        }

        /// <summary>
        /// Only drops the credentials and ignores the timeout, unlike BytesRoad, which closes its
        /// connection; here no connection is held open.
        /// </summary>
        public void Disconnect(int timeout)
        {
            credential = null;
        }

        public void GetFile(int timeout, Stream destination, string remoteFile)
        {
            using (FtpWebResponse response = Request(timeout, remoteFile, WebRequestMethods.Ftp.DownloadFile))
                response.GetResponseStream().CopyTo(destination);
        }

        public void PutFile(int timeout, string remoteFile, string localFile)
        {
            FtpWebRequest request = Create(timeout, remoteFile, WebRequestMethods.Ftp.UploadFile);
            using (Stream upload = request.GetRequestStream())
            using (Stream local = File.OpenRead(localFile))
                local.CopyTo(upload);
            request.GetResponse().Close();
        }

        /// <summary>
        /// Reads the server's LIST lines in the Unix form ("-rw-r--r-- 1 owner group 5 Mar 05 10:20 name").
        /// </summary>
        public FtpItem[] GetDirectoryList(int timeout, string dir)
        {
            List<FtpItem> items = new List<FtpItem>();
            using (FtpWebResponse response = Request(timeout, dir, WebRequestMethods.Ftp.ListDirectoryDetails))
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    Match m = Regex.Match(line, @"^\S+\s+\d+\s+\S+\s+\S+\s+\d+\s+(\w{3}\s+\d+\s+[\d:]+)\s(.+)$");
                    if (!m.Success) continue;
                    string date = Regex.Replace(m.Groups[1].Value, @"\s+", " ");
                    items.Add(new FtpItem(m.Groups[2].Value, DateTime.ParseExact(date,
                        new[] { "MMM d HH:mm", "MMM d yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None)));
                }
            }
            return items.ToArray();
        }

        private FtpWebResponse Request(int timeout, string path, string method)
        {
            return (FtpWebResponse)Create(timeout, path, method).GetResponse();
        }

        private FtpWebRequest Create(int timeout, string path, string method)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(
                "ftp://" + host + ":" + port + "/" + path.Replace('\\', '/').TrimStart('/'));
            request.Method = method;
            request.Credentials = credential;
            request.UsePassive = PassiveMode;
            request.UseBinary = true;
            request.KeepAlive = false;
            request.Timeout = timeout;
            return request;
        }
    }

    public class FtpItem
    {
        public FtpItem(string name, DateTime date)
        {
            Name = name;
            Date = date;
        }

        public string Name { get; }
        public DateTime Date { get; }
    }
}
