/*
 * Writes a run's log both to a time-stamped file and to the console, wrapping each message into
 * indented lines of at most 82 characters for the file and 60 for the console. A logger is built
 * from a full path, from explicit parts, or from a program XML's log node. The constructor opens
 * the file, so logging can start at once. The file and console writers share the messageLog, words
 * and besked fields as scratch state, so two calls running at the same time would mix their lines.
 * close must come last: it writes the summary, closes the writer every file-logging call uses, and
 * returns the runtime, which callers can then store with addXmlNode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;
using System.Xml;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Pelrivex.BatchJobDesignerLib
{
    /// <summary>
    /// One instance owns one open log file and the start time used for the runtime. The ipAddress
    /// and ipAddressDictionary members are filled and exposed here but are not used by the logging
    /// itself.
    /// </summary>
    public class BatchLogger
    {
        private DateTime startTime;
        private DateTime endTime;
        /// <summary>
        /// Set by close as endTime minus startTime and returned from it.
        /// </summary>
        private TimeSpan timeSpan;

        private StreamWriter streamWriter;
        private Dictionary<IPAddress, String> ipAddressDictionary;
        /// <summary>
        /// The run of spaces that starts every wrapped line, in the file and on the console; it
        /// counts toward the 82 and 60 character limits.
        /// </summary>
        private string emptyString = "                    ";

        private string logName;
        private string messageLog;
        private String[] words;
        /// <summary>
        /// Collects part of the wrapped text across calls; this class appends to it and never
        /// clears it.
        /// </summary>
        private String besked;
        private String path;
        private string statisticsPath;

        private string logpath;
        public string Logpath
        {
            get { return logpath; }
        }
        public IPAddress ipAddress { get; set; }

        public Dictionary<IPAddress, string> getIpAddressDictionary()
        {
            return ipAddressDictionary;
        }

        /// <summary>
        /// The first regex takes everything up to and including the last backslash as the folder,
        /// and the second takes the text after it as the log name. For example, C:\logs\job.txt
        /// gives folder C:\logs\ and name job.txt, so the file becomes
        /// C:\logs\job.txt_&lt;time&gt;.log. Without a backslash the folder is empty and becomes a
        /// single backslash. No statistics path is given, so statistics go to the log folder.
        /// </summary>
        public BatchLogger(string logPath, bool append)
            : this(Regex.Match(logPath, @".*\\").Value, Regex.Match(logPath, @"(?!.*\\).*(?!(\..*))").Value, append, null)
        { }

        public BatchLogger(String logPath, string logName,bool append, string statisticsPath)
        {
            // Start of the runtime that close reports.
            startTime = DateTime.Now;

            messageLog = emptyString;
            ipAddressDictionary = new Dictionary<IPAddress, string>();
            // Fixed address-to-label entries, exposed through getIpAddressDictionary and
            // IpAddressDictionary.
            ipAddressDictionary.Add(IPAddress.Parse("10.0.21.47"), "LFR PC");
            ipAddressDictionary.Add(IPAddress.Parse("10.0.21.57"), "NFR PC");
            ipAddressDictionary.Add(IPAddress.Parse("10.0.0.236"), "SERVER01");
            ipAddressDictionary.Add(IPAddress.Parse("10.0.0.237"), "SERVER02");
            ipAddressDictionary.Add(IPAddress.Parse("10.0.0.238"), "SERVER03");
            ipAddressDictionary.Add(IPAddress.Parse("10.0.0.239"), "SERVER04");

            // Ensures a trailing backslash so the file name can be appended directly.
            path = logPath.EndsWith(@"\")? logPath: logPath + @"\";
            this.logName = logName;

            // Without a statistics path, the statistics XML goes next to the logs. The raw logPath
            // is kept here, and addXmlNode adds the missing backslash later.
            if (statisticsPath == null)
            {
                this.statisticsPath = logPath;
            }
            else
            {
                this.statisticsPath = statisticsPath;
            }
            //*Translation of computer name to ip address*//
            ipAddress = Dns.GetHostEntry(Dns.GetHostName()).AddressList[0];  

            // The current local time is put into the file name with colons, spaces and slashes
            // turned into dashes, because a colon is not allowed in a Windows file name and a
            // slash (in some cultures' dates) would name a folder.
            logpath = path + logName + "_" + System.DateTime.Now.ToString().Replace(':', '-').Replace(' ', '-').Replace('/', '-') + ".log";
            // append decides whether an existing file with the same name is extended or
            // overwritten. Because the name carries the time text, this only matters when two
            // loggers with the same name start at the same time text.
            streamWriter = new StreamWriter(Logpath,append);
            // AutoFlush makes each WriteLine reach the file at once, so the log holds every
            // message up to the last one even if the process ends without close.
            streamWriter.AutoFlush = true;
            Console.WriteLine(logPath);
            Console.WriteLine(logName + '.');
            Console.WriteLine(DateTime.Now.ToString());
            Console.WriteLine("logpath er: " + logpath);
        }

        /// <summary>
        /// Reads the first /program/log node. A non-empty program_name element replaces the
        /// programName argument. The log_path and statistics_path elements must exist because their
        /// InnerText is read directly. The logger is opened with append set to true.
        /// </summary>
        public static BatchLogger createFromXml(XmlDocument xml, string programName, bool append)
        {
            XmlNode logNode = xml.SelectNodes("/program/log").Item(0);

            if (logNode["program_name"] != null && logNode["program_name"].InnerText.Length > 0)
                programName = logNode["program_name"].InnerText;

            return new BatchLogger(logNode["log_path"].InnerText, programName, true,logNode["statistics_path"].InnerText);
        }

        public string getLogPath()
        {
            return logpath;
        }

        /// <summary>
        /// Checks for a missing base stream before asking it, since after close the writer may no
        /// longer expose one.
        /// </summary>
        public Boolean CanWrite
        {
            get { return (streamWriter.BaseStream == null ? false : streamWriter.BaseStream.CanWrite); }
        }

        /// <summary>
        /// Echoes the message to the console first, then writes a dashed header with the current
        /// time, followed by the message wrapped to 82 characters per line, each line starting with
        /// the indent.
        /// </summary>
        public void logMessage(String message)
        {
            try
            {
                logToConsole(message);

                // messageLog is the line being built; it restarts with the indent because
                // logToConsole has just used the same field.
                messageLog = emptyString;
                streamWriter.WriteLine(DateTime.Now + " -----------------------------------------------------------------");
                // Split with no arguments breaks on any whitespace, so a run of spaces gives empty
                // words that each add one more space. An empty message gives one empty word and a
                // line holding only the indent and a space.
                words = message.Split();
                foreach (String word in words)
                {
                    messageLog += word + " ";
                    // If the word pushed the line past 82 characters, it is taken off again.
                    // Example: a line of 80 characters plus hello and its space makes 86, so those
                    // 6 characters are removed, the 80-character line is written, and the next
                    // line starts with the indent and hello.
                    if (messageLog.Length > 82)
                    {
                        messageLog = messageLog.Remove(messageLog.Length - (word.Length + 1), (word.Length + 1));

                        // A word longer than a whole line is broken character by character across
                        // lines. The character that hits the limit starts the next line.
                        if (word.Length > 82)
                        {
                            // Characters are added while the line is under 82, so the line is
                            // filled to exactly 82 before it is written and the next character
                            // opens a new indented line.
                            foreach (char c in word.ToCharArray())
                            {
                                if (messageLog.Length < 82)
                                {
                                    messageLog += c;
                                }
                                else
                                {
                                    streamWriter.WriteLine(messageLog);
                                    messageLog = emptyString + c;
                                }
                            }
                            // The space after the word's tail can push a full 82-character line to
                            // 83, which the check below catches.
                            messageLog += " ";
                        }
                        else
                        {
                            // The line without the word is written, and the word opens the next
                            // line.
                            streamWriter.WriteLine(messageLog);
                            messageLog = emptyString;
                            messageLog += word + " ";
                        }
                        // The line can still pass 82 here after the trailing space above, or when
                        // the indent plus one long word exceeds the limit; the line is then
                        // written as it stands and a fresh indent begins.
                        if (messageLog.Length > 82)
                        {
                            besked = besked + messageLog;
                            streamWriter.WriteLine(messageLog);
                            messageLog = emptyString;
                        }
                    }
                }
                besked = besked + messageLog;

                besked = besked + Environment.NewLine;
                // The last partial line is always written, so every message ends with one line,
                // even if it holds only the indent.
                streamWriter.WriteLine(messageLog);

            }
            catch (ArgumentOutOfRangeException e)
            {
                // Each caught error is rethrown as NotWriteToFileException with the original
                // message appended. The two specific argument exceptions are caught before
                // ArgumentException, which they derive from, so their handlers can be reached.
                // Other exception types pass through unchanged.
                throw new NotWriteToFileException("This exception has been throw due to an intern fail in the class. Please check the source code for any fails. " +
                                                    "Error message: " + e.Message);
            }
            catch (ArgumentNullException e)
            {
                throw new NotWriteToFileException("The argument sent to the logMessage was null. " +
                                                    "Error message: " + e.Message);
            }
            catch (IOException e)
            {
                // The IO message includes the log folder path, not the full file name.
                throw new NotWriteToFileException("There has arisen a problem when trying to write to the log with the following path: " + path + " " +
                                                    "Error message: " + e.Message);
            }
            catch (ArgumentException e)
            {
                throw new NotWriteToFileException("This exception has been throw due to an intern fail in the class. Please check the source code for any fails. " +
                                                    "Error message: " + e.Message);
            }
        }

        /// <summary>
        /// Same wrapping and exception mapping as logMessage, but without the dashed time header,
        /// so the lines continue the previous entry; close uses it for the runtime, end time and
        /// user lines.
        /// </summary>
        public void logMessageWithoutTimeStamp(String message)
        {
            try
            {
                logToConsoleWhitoutDateTimeStamp(message);

                messageLog = emptyString;
                words = message.Split();
                foreach (String word in words)
                {
                    messageLog += word + " ";
                    if (messageLog.Length > 82)
                    {
                        messageLog = messageLog.Remove(messageLog.Length - (word.Length + 1), (word.Length + 1));

                        if (word.Length > 82)
                        {
                            foreach (char c in word.ToCharArray())
                            {
                                if (messageLog.Length < 82)
                                {
                                    messageLog += c;
                                }
                                else {
                                    streamWriter.WriteLine(messageLog);
                                    messageLog = emptyString + c;
                                }
                            }
                            messageLog += " ";
                        }
                        else
                        {
                            streamWriter.WriteLine(messageLog);
                            messageLog = emptyString;
                            messageLog += word + " ";
                        }
                        if (messageLog.Length > 82)
                        {
                            besked = besked + messageLog;
                            streamWriter.WriteLine(messageLog);
                            messageLog = emptyString;
                        }
                    }
                }
                besked = besked + messageLog;

                besked = besked + Environment.NewLine;
                streamWriter.WriteLine(messageLog);

            }
            catch (ArgumentOutOfRangeException e)
            {
                throw new NotWriteToFileException("This exception has been throw due to an intern fail in the class. Please check the source code for any fails. " +
                                                    "Error message: " + e.Message);
            }
            catch (ArgumentNullException e)
            {
                throw new NotWriteToFileException("The argument sent to the logMessage was null. " +
                                                    "Error message: " + e.Message);
            }
            catch (IOException e)
            {
                throw new NotWriteToFileException("There has arisen a problem when trying to write to the log with the following path: " + path + " " +
                                                    "Error message: " + e.Message);
            }
            catch (ArgumentException e)
            {
                throw new NotWriteToFileException("This exception has been throw due to an intern fail in the class. Please check the source code for any fails. " +
                                                    "Error message: " + e.Message);
            }
        }

        /// <summary>
        /// Removes the logs of this program that are older than one month
        /// </summary>
        public void removeOneOldMonthLog()
        {
            // Works on the directory of the current log file. Deletes every log of this program
            // there that was last accessed more than one month ago.
            string path = System.IO.Path.GetDirectoryName(logpath);

            DirectoryInfo d = new DirectoryInfo(path);
            FileInfo[] infos = d.GetFiles();
            foreach (FileInfo f in infos)
            {
                string fileName = f.Name;
                // The program's logs are the files this logger names: <log name>_<time>.log.
                string logPrefix = this.logName + "_";
                if (fileName.StartsWith(logPrefix))
                {
                    // Age is judged by LastAccessTime rather than creation or write time, so a log
                    // that was read within the last month is kept.
                    if (f.LastAccessTime < DateTime.Now.AddMonths(-1))
                    {
                        // A failing delete throws out of the loop and leaves the remaining files
                        // unchecked.
                        f.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Appends one Timestamp entry with Runtime, Status and Endtime to
        /// &lt;statisticsPath&gt;&lt;logName&gt;.xml, and creates the file with a TimestampList
        /// root when it does not exist. An existing file must have a TimestampList root, or Element
        /// returns null and Add throws. The timeSpan used here is the parameter, which hides the
        /// field of the same name.
        /// </summary>
        public void addXmlNode(TimeSpan timeSpan, Boolean status)
        {
            // The normalized path is stored back into the field, so later calls find the backslash
            // already present.
            if (!statisticsPath.EndsWith(@"\"))
                statisticsPath = statisticsPath + @"\";

            String path = statisticsPath + this.logName + ".xml";
            
            if (File.Exists(path))
            {
                // The whole file is loaded and saved again for each entry, so the cost grows with
                // the number of recorded runs.
                XDocument xdoc = XDocument.Load(path);
                XElement[] elems = new XElement[3] { new XElement("Runtime", timeSpan.ToString()), 
                                                     new XElement("Status", status), 
                                                     new XElement("Endtime",                                                      
                                                     DateTime.Now.ToString())  };
                xdoc.Element("TimestampList").Add(new XElement("Timestamp",elems));
                xdoc.Save(path);
            }
            else {
                XDocument xdoc = new XDocument(new XDeclaration("1.0", "utf-8", "yes"),
                    new XElement("TimestampList",
                        new XElement("Timestamp",
                            new XElement("Runtime", timeSpan.ToString()),
                            new XElement("Status", status),
                            new XElement("Endtime", System.DateTime.Now.ToString()))));
                xdoc.Save(path);
            }
        }

        /// <summary>
        /// Records end time and runtime, writes the closing summary unless silent is set, and
        /// closes the file writer in every case. The runtime is returned even when silent. An exit
        /// code of 0 is reported as success. After this call, file-logging calls throw because the
        /// writer is closed.
        /// </summary>
        public TimeSpan close(int exitCode, string programName, bool silent)
        {
            try
            {
                endTime = DateTime.Now;
                // For example, a start at 10:00:00 and an end at 10:02:30 give 00:02:30.
                timeSpan = endTime - startTime;
                if (!silent) 
                {
                    logMessage((exitCode == 0 ? programName + " have successful completed" : programName + " have not successful completed, and terminated with the error code: " + exitCode));
                    logMessageWithoutTimeStamp("Runtime is: " + timeSpan);
                    logMessageWithoutTimeStamp("Endtime is: " + DateTime.Now);
                    logMessageWithoutTimeStamp("User: " + Environment.UserName);
                }
            }
            finally { //To insure that this code will be executed even if an critical error occurs
                streamWriter.Close();
            }

            return timeSpan;
           
        }
        public TimeSpan close(int exitCode, Measurement measuremnt, string programName)
        {
            // Forwards with silent set to false, so the summary is written.
            return close(exitCode, programName,false);
        }

        /// <summary>
        /// Mails the log to a fixed recipient through a fixed SMTP host, with a subject naming the
        /// log file. The documentation file is attached when it exists; otherwise the body says in
        /// Danish that no documentation was found at the given path. The mail and the client are
        /// disposed whether or not sending succeeds, and send errors propagate to the caller.
        /// </summary>
        public void sendMailToServicedesk(FileInfo logFile, string documentationFileName)
        {
            System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage();
            mail.From = new System.Net.Mail.MailAddress("Drift@company.example");
            mail.To.Add(new System.Net.Mail.MailAddress("servicedesk@company.example"));
            mail.Subject = "Fail in: " + logFile.Name;
            
            if (System.IO.File.Exists(documentationFileName))
                mail.Attachments.Add(new System.Net.Mail.Attachment(documentationFileName));
            else
                mail.Body = "Det var ikke muligt at finde nogen dokumentation på jobbet under følgende sti: " + documentationFileName;
            // The log file is attached in both cases.
            mail.Attachments.Add(new System.Net.Mail.Attachment(logFile.FullName));

            System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient("mail.company.example");
            try
            {
                smtp.Send(mail);
            }
            finally
            {
                mail.Dispose();
                smtp.Dispose();
            }
        }

        /// <summary>
        /// Console counterpart of the file wrap in logMessage, with a 60-character limit and a
        /// dashed time header. It uses the same shared messageLog, words and besked fields, which
        /// is why logMessage resets messageLog after calling it.
        /// </summary>
        private void logToConsole(String message)
        {
            messageLog = emptyString;
            Console.WriteLine(DateTime.Now + " -----------------------------------------------------------");
            words = message.Split();
            foreach (String word in words)
            {
                messageLog += word + " ";
                if (messageLog.Length > 60)
                {
                    messageLog = messageLog.Remove(messageLog.Length - (word.Length + 1), (word.Length + 1));

                    if (word.Length > 60)
                    {
                        foreach (char c in word.ToCharArray())
                        {
                            if (messageLog.Length < 60)
                            {
                                messageLog += c;
                            }
                            else
                            {
                                Console.WriteLine(messageLog);
                                messageLog = emptyString + c;
                            }
                        }
                        messageLog += " ";
                    }
                    else
                    {
                        Console.WriteLine(messageLog);
                        messageLog = emptyString;
                        messageLog += word + " ";
                    }
                    if (messageLog.Length > 60)
                    {
                        besked = besked + messageLog;
                        Console.WriteLine(messageLog);
                        messageLog = emptyString;
                    }
                }
            }
            besked = besked + messageLog;

            besked = besked + Environment.NewLine;
            Console.WriteLine(messageLog);
        }

        /// <summary>
        /// Same wrap as logToConsole without the header. logMessageWithoutTimeStamp calls it, and
        /// because it is public, callers can also use it to print to the console only.
        /// </summary>
        public void logToConsoleWhitoutDateTimeStamp(String message)
        {

            messageLog = emptyString;
            words = message.Split();
            foreach (String word in words)
            {
                messageLog += word + " ";
                if (messageLog.Length > 60)
                {
                    messageLog = messageLog.Remove(messageLog.Length - (word.Length + 1), (word.Length + 1));

                    if (word.Length > 60)
                    {
                        foreach (char c in word.ToCharArray())
                        {
                            if (messageLog.Length < 60)
                            {
                                messageLog += c;
                            }
                            else {
                                Console.WriteLine(messageLog);
                                messageLog = emptyString + c;
                            }
                        }
                        messageLog += " ";
                    }
                    else
                    {
                        Console.WriteLine(messageLog);
                        messageLog = emptyString;
                        messageLog += word + " ";
                    }
                    if (messageLog.Length > 60)
                    {
                        besked = besked + messageLog;
                        Console.WriteLine(messageLog);
                        messageLog = emptyString;
                    }
                }
            }
            besked = besked + messageLog;

            besked = besked + Environment.NewLine;
            Console.WriteLine(messageLog);
        }

        /// <summary>
        /// With newLine set to false, the last wrapped line overwrites the current console line:
        /// the cursor moves to column 0 and the text is written without a line break, which suits
        /// repeated status updates. Characters left over from an earlier, longer line stay visible.
        /// </summary>
        public void logToConsoleWhitoutDateTimeStamp(String message, bool newLine)
        {

            messageLog = emptyString;
            words = message.Split();
            foreach (String word in words)
            {
                messageLog += word + " ";
                if (messageLog.Length > 60)
                {
                    messageLog = messageLog.Remove(messageLog.Length - (word.Length + 1), (word.Length + 1));

                    if (word.Length > 60)
                    {
                        foreach (char c in word.ToCharArray())
                        {
                            if (messageLog.Length < 60)
                            {
                                messageLog += c;
                            }
                            else
                            {
                                Console.WriteLine(messageLog);
                                messageLog = emptyString + c;
                            }
                        }
                        messageLog += " ";
                    }
                    else
                    {
                        Console.WriteLine(messageLog);
                        messageLog = emptyString;
                        messageLog += word + " ";
                    }
                    if (messageLog.Length > 60)
                    {
                        besked = besked + messageLog;
                        Console.WriteLine(messageLog);
                        messageLog = emptyString;
                    }
                }
            }
            besked = besked + messageLog;

            besked = besked + Environment.NewLine;
            if (newLine)
                Console.WriteLine(messageLog);
            else
            {
                Console.SetCursorPosition(0, Console.CursorTop);
                Console.Write(messageLog);
            }
        }

        /// <summary>
        /// Ends a console line that the newLine false overload left open.
        /// </summary>
        public void InsertNewlineToConsole()
        {
            Console.WriteLine("");
        }

        public void close() {
            // Uses the process's Environment.ExitCode as the exit code and the log name as the
            // program name, and writes the summary.
            close(Environment.ExitCode, logName, false);
        }

        /// <summary>
        /// Picks a Danish greeting by time of day, each band starting at its hour: before 4 and
        /// from 22 Godnat, from 4 Godmorgen, from 9 Godformiddag, from 12 Godeftermiddag, from 18
        /// Godaften. For example, 10:30 gives Godformiddag and exactly 9:00 also gives
        /// Godformiddag.
        /// </summary>
        public String getNameOffTime(DateTime date)
        {
            String name = "";

            if (date < new DateTime(date.Year, date.Month, date.Day, 4, 0, 0))
                name = "Godnat";
            else if (date < new DateTime(date.Year, date.Month, date.Day, 9, 0, 0))
                name = "Godmorgen";
            else if (date < new DateTime(date.Year, date.Month, date.Day, 12, 0, 0))
                name = "Godformiddag";
            else if (date < new DateTime(date.Year, date.Month, date.Day, 18, 0, 0))
                name = "Godeftermiddag";
            else if (date < new DateTime(date.Year, date.Month, date.Day, 22, 0, 0))
                name = "Godaften";
            else
                name = "Godnat";

            return name;
        }

        public Dictionary<IPAddress, String> IpAddressDictionary
        {
            // Returns the same dictionary instance as getIpAddressDictionary, not a copy, so
            // changes by callers are seen by the logger.
            get { return ipAddressDictionary; }
        }
    }
}
