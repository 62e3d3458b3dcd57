/*
 * Covers the logger, auto-logging and mail warnings. Log wraps a job's steps between creating a
 * log named "nightly" in a given folder and closing it, so each run leaves a nightly_*.log file
 * there. The log tests run the job in its own process through Jobs.RunProgram and then read the
 * files it left behind. The mail test runs in-process against a minimal SMTP receiver on a
 * background thread, which records every line the client sends.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Logs, auto-logging and mail warnings.
    /// </summary>
    public class LogTests : InTempFolder
    {
        string Log(string folder, string steps)
        {
            return "<SET_VARIABLE><_log/><LOG_CREATE>\"" + folder + "\"<!---->\"nightly\"</LOG_CREATE></SET_VARIABLE>" + steps + "<LOG_CLOSE><_log/></LOG_CLOSE>";
        }

        const string Variables = "<batchlogger><_log/></batchlogger>";

        [Fact]
        public void ALogKeepsEveryCharacterOfALongWord()
        {
            // This is a 143-character word with no spaces. Whitespace is removed from the log
            // before the search, so a break the logger puts inside the word still leaves every
            // character in sequence.
            string word = new string('x', 70) + new string('y', 70) + "END";
            string output = Jobs.RunProgram(Log(dir, "<LOG_MSG><_log/>\"" + word + "\"</LOG_MSG>"), Variables);
            string file = Directory.GetFiles(dir, "nightly_*.log")[0];
            // The printed path joins the folder and the file name with a backslash, not with the
            // platform's own separator.
            Assert.Contains("logpath er: " + dir + "\\" + Path.GetFileName(file) + "\n", output);
            string log = File.ReadAllText(file);
            Assert.Contains(word, Regex.Replace(log, @"\s", ""));
            Assert.Contains("nightly have successful completed", log);
        }

        [Fact]
        public void LogCleanupRemovesOnlyTheProgramsOldLogs()
        {
            foreach (string name in new[] { "nightly_old.log", "nightly_recent.log", "other_old.log", "nightlyweekly_old.log" })
                File.WriteAllText(Path.Combine(dir, name), "");
            // Last access is set two months back on three files; nightly_recent.log and the log
            // the job itself creates stay current.
            foreach (string name in new[] { "nightly_old.log", "other_old.log", "nightlyweekly_old.log" })
                File.SetLastAccessTime(Path.Combine(dir, name), DateTime.Now.AddMonths(-2));
            Jobs.RunProgram(Log(dir, "<LOG_CLEANUP><_log/></LOG_CLEANUP>"), Variables);
            Assert.False(File.Exists(Path.Combine(dir, "nightly_old.log")));
            Assert.True(File.Exists(Path.Combine(dir, "nightly_recent.log")));
            Assert.True(File.Exists(Path.Combine(dir, "other_old.log")));
            // A name that merely begins with the program's name, without the underscore, is kept
            // even when old.
            Assert.True(File.Exists(Path.Combine(dir, "nightlyweekly_old.log")));
        }

        [Fact]
        public void AutoLogsTakeTheEntriesOfFunctionsThatAutoLog()
        {
            // The autolog="false" attribute keeps this one call out of the auto log, while the
            // plain FILE_CREATE above it is logged.
            Jobs.RunProgram(Log(dir, "<ADD_AUTO_LOG><_log/></ADD_AUTO_LOG>"
                + "<FILE_CREATE>\"" + Path.Combine(dir, "logged.txt") + "\"<!---->true</FILE_CREATE>"
                + "<FILE_CREATE autolog=\"false\">\"" + Path.Combine(dir, "quiet.txt") + "\"<!---->true</FILE_CREATE>"), Variables);
            string log = File.ReadAllText(Directory.GetFiles(dir, "nightly_*.log")[0]);
            Assert.Contains("logged.txt", log);
            Assert.DoesNotContain("quiet.txt", log);
        }

        [Fact]
        public void AWarningIsMailedToTheRecipientsOfItsLevel()
        {
            // The mailer is given only a host, so the receiver listens on 25, the standard SMTP
            // port.
            TcpListener smtp = new TcpListener(IPAddress.Loopback, 25);
            smtp.Start();
            StringBuilder received = new StringBuilder();
            // Like a real SMTP server, it refuses a mail without recipients.
            Thread receiver = new Thread(() =>
            {
                try
                {
                    while (true)
                        using (TcpClient client = smtp.AcceptTcpClient())
                        {
                            StreamReader reader = new StreamReader(client.GetStream());
                            StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
                            writer.WriteLine("220 test receiver");
                            bool data = false, recipient = false;
                            // Reads commands until QUIT or the end of the stream, and records each
                            // line before answering.
                            for (string line = reader.ReadLine(); line != null && !line.StartsWith("QUIT"); line = reader.ReadLine())
                            {
                                received.AppendLine(line);
                                // Lines between an accepted DATA and the lone "." are the message
                                // body, so they get no reply.
                                if (data && line != ".") continue;
                                recipient |= line.StartsWith("RCPT");
                                // DATA is accepted with 354 only after some RCPT on this
                                // connection; without one it is answered with 503 and data stays
                                // false.
                                data = line.StartsWith("DATA") && recipient;
                                writer.WriteLine(data ? "354 go on" : line.StartsWith("DATA") ? "503 no recipient" : "250 ok");
                            }
                            writer.WriteLine("221 bye");
                        }
                }
                catch (SocketException)
                {
                }
            }) { IsBackground = true };
            // Stopping the listener makes AcceptTcpClient throw, which ends the thread's loop
            // quietly; IsBackground keeps the thread from holding the process open.
            receiver.Start();
            File.WriteAllText(Path.Combine(dir, "report.txt"), "attached");
            string create = "<SET_VARIABLE><_mail/><MAILWARNER_CREATE>\"jobs@example.test\"<!---->\"127.0.0.1\"</MAILWARNER_CREATE></SET_VARIABLE>";
            // The asserts show that the preset-1 recipient receives the preset-2 warning while the
            // preset-3 recipient does not. The second warner has only the preset-3 recipient and a
            // preset-1 warning, so "minor" never reaches the receiver.
            string output = Jobs.RunMain(create
                + "<SET_MANY_RECIPIENTS_MAILWARNER><_mail/><mail_recipients>"
                + "<MAILWARNER_CREATE_RECIPIENT>\"low@example.test\"<preset psnum=\"1\"/></MAILWARNER_CREATE_RECIPIENT>"
                + "<MAILWARNER_CREATE_RECIPIENT>\"high@example.test\"<preset psnum=\"3\"/></MAILWARNER_CREATE_RECIPIENT>"
                + "</mail_recipients></SET_MANY_RECIPIENTS_MAILWARNER>"
                + "<MAILWARNER_ADD_WARNING>\"disk almost full\"<_mail/><preset psnum=\"2\"/></MAILWARNER_ADD_WARNING>"
                + "<MAILWARNER_ATTACH>\"" + Path.Combine(dir, "report.txt") + "\"<_mail/></MAILWARNER_ATTACH>"
                + "<PRINT><CONVERT_BOOLEAN_TO_STRING><MAILWARNER_HAS_WARNINGS><_mail/></MAILWARNER_HAS_WARNINGS></CONVERT_BOOLEAN_TO_STRING></PRINT>"
                + "<MAILWARNER_SEND><_mail/></MAILWARNER_SEND>"
                // A warning below every recipient's level is not mailed.
                + create + "<SET_MANY_RECIPIENTS_MAILWARNER><_mail/><mail_recipients>"
                + "<MAILWARNER_CREATE_RECIPIENT>\"high@example.test\"<preset psnum=\"3\"/></MAILWARNER_CREATE_RECIPIENT>"
                + "</mail_recipients></SET_MANY_RECIPIENTS_MAILWARNER>"
                + "<MAILWARNER_ADD_WARNING>\"minor\"<_mail/><preset psnum=\"1\"/></MAILWARNER_ADD_WARNING>"
                + "<MAILWARNER_SEND><_mail/></MAILWARNER_SEND>",
                "<mailwarner><_mail/></mailwarner>");
            // Resets the process exit code after the job, so any code the job set does not become
            // the test run's own.
            Environment.ExitCode = 0;
            smtp.Stop();

            // The only PRINT is HAS_WARNINGS after one warning was added, so the output is a
            // single "True".
            Assert.Equal("True\n", output);
            string mail = received.ToString();
            Assert.Contains("RCPT TO:<low@example.test>", mail);
            Assert.DoesNotContain("high@example.test", mail);
            Assert.Contains("disk almost full", mail);
            Assert.Contains("report.txt", mail);
            Assert.DoesNotContain("minor", mail);
        }
    }
}
