/*
 * Starts a separate FTP server process on a free loopback port for each test and runs FTP jobs
 * against it. The server is rooted at a "remote" folder inside the temporary folder and has write
 * access. The constructor picks the port, starts the server and waits until it accepts
 * connections, and Dispose kills it before the base class deletes the folder it serves. Connect
 * builds the step that stores a client in _ftp, which each FTP function in the tests then
 * receives.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the FTP functions against Debian's pyftpdlib on 127.0.0.1.
    /// </summary>
    public class FtpTests : InTempFolder
    {
        readonly int port;
        readonly Process server;

        public FtpTests()
        {
            // Binding to port 0 lets the system pick a free port; the listener is stopped at once
            // so the server can take that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Directory.CreateDirectory(Path.Combine(dir, "remote"));
            server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "-m pyftpdlib -i 127.0.0.1 -p " + port + " -u tester -P secret -d " + Path.Combine(dir, "remote") + " -w")
                { UseShellExecute = false, RedirectStandardError = true });
            // Standard error is redirected, so it is read and dropped here, because an unread pipe
            // could fill up and stall the server.
            server.ErrorDataReceived += (s, e) => { };
            server.BeginErrorReadLine();
            // Tries up to 100 times, 100 ms apart, until the server accepts a connection. If it
            // never does, the constructor still returns and the tests fail when they connect.
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
        }

        public override void Dispose()
        {
            // The server is killed first because it works inside dir, which base.Dispose deletes.
            server.Kill();
            base.Dispose();
        }

        string Connect(string password)
        {
            return "<SET_VARIABLE><_ftp/><FTP_CONNECT>\"127.0.0.1\"<!---->" + port + "<!---->\"tester\"<!---->\"" + password + "\"</FTP_CONNECT></SET_VARIABLE>";
        }

        [Fact]
        public void UploadListDownloadAndDisconnect()
        {
            string local = Path.Combine(dir, "report.txt"), back = Path.Combine(dir, "back.txt"), missing = Path.Combine(dir, "missing.txt");
            File.WriteAllText(local, "line one\nline two\n");
            // The file list is a dictionary keyed by file name, so HAS_STRING_KEY confirms the
            // upload arrived. The empty on_fail lets the job go on past the failed download of
            // missing.txt.
            string output = Jobs.RunMain(Connect("secret")
                + "<FTP_UPLOAD><_ftp/>\"" + local + "\"<!---->\"report.txt\"</FTP_UPLOAD>"
                + "<PRINT><CONVERT_BOOLEAN_TO_STRING><HAS_STRING_KEY>\"report.txt\"<FTP_DOWNLOAD_FILE_LIST><_ftp/>\"\"</FTP_DOWNLOAD_FILE_LIST></HAS_STRING_KEY></CONVERT_BOOLEAN_TO_STRING></PRINT>"
                + "<FTP_DOWNLOAD><_ftp/>\"report.txt\"<!---->\"" + back + "\"<!---->true</FTP_DOWNLOAD>"
                // A failed download leaves its target free.
                + "<PROGRAM_SEGMENT>\"missing\"<do><FTP_DOWNLOAD><_ftp/>\"missing.txt\"<!---->\"" + missing + "\"<!---->true</FTP_DOWNLOAD></do><on_fail/></PROGRAM_SEGMENT>"
                + "<FILE_WRITE>\"" + missing + "\"<!---->\"free\"</FILE_WRITE>"
                + "<FTP_DISCONNECT><_ftp/></FTP_DISCONNECT>",
                "<ftpclient><_ftp/></ftpclient>");
            Assert.Contains("True", output);
            Assert.Equal("line one\nline two\n", File.ReadAllText(back));
            Assert.Equal("free", File.ReadAllText(missing));
        }

        [Fact]
        public void AWrongPasswordEndsTheJob()
        {
            // The login failure escapes RunMain as a WebException, so the PRINT after the connect
            // never runs.
            Assert.Throws<WebException>(() => Jobs.RunMain(Connect("wrong") + "<PRINT>\"after\"</PRINT>", "<ftpclient><_ftp/></ftpclient>"));
        }
    }
}
