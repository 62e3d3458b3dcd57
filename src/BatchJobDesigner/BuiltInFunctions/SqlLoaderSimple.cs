/*
 * Runs Oracle's sqlldr with a control file and a data file, writing its log, bad and discard files
 * into a given folder under names stamped with the current time. InitializeFunction executes the
 * first six arguments for connection, file and folder strings and keeps the seventh as an optional
 * Variable; ExecuteCode then runs the loader, waits for it and returns the exit code. The exitcode
 * field is shared with LogAfterAction, which reports success only when it is zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class SqlLoaderSimple : Function
    {
        string server;
        string user;
        string pass;

        string data;
        string ctl;
        string logfolder;
        Variable logfiles;

        int exitcode;

        protected override bool DefaultAutLog()
        {
            return true;
        }

        public override bool CanAutoLog
        {
            get
            {
                return true;
            }
        }

        protected override void InitializeFunction()
        {
            server = (string)Args[0].First.Execute();
            user = (string)Args[1].First.Execute();
            pass = (string)Args[2].First.Execute();
            data = (string)Args[3].First.Execute();
            ctl = (string)Args[4].First.Execute();
            logfolder = (string)Args[5].First.Execute();
            // A seventh argument that is not a Variable leaves logfiles null, and the list of
            // found files is then not stored.
            logfiles = Args[6].First as Variable;
            exitcode = 0;
        }

        protected override void LogBeforeAction()
        {
            logHeadline("Oracle - SQL Loader Execution");
            logEntry("Source: "+server);
            logEntry("Data: "+data);            
        }

        protected override void LogAfterAction()
        {
            if (exitcode == 0)
                logHeadline("SQL Loader successfully completed");
            else
                logHeadline("SQL Loader returned with error");
        }

        public override object ExecuteCode()
        {
            string ctlname = Path.GetFileNameWithoutExtension(ctl);
            DateTime now = DateTime.Now;
            // Fields are not zero-padded, so at 9:07:03 on day 5 of month 3 the suffix begins
            // "_5.3." and ends "-9-7-3".
            string extension = "_" + now.Day + "." + now.Month + "." + now.Year + "-" + now.Hour + "-" + now.Minute + "-" + now.Second;

            string bad = logfolder + "\\" + ctlname + extension + ".bad";
            string disc = logfolder + "\\" + ctlname + extension + ".dsc";
            string log = logfolder + "\\" + ctlname + extension + ".log";

            Process oracleSQLLoader = new Process();
            // Found through PATH; a missing program throws the Win32Exception handled below.
            oracleSQLLoader.StartInfo.FileName = "sqlldr";
            // Each path is put in single quotes so a path with spaces stays one value, e.g.
            // control='C:\my jobs\load.ctl'.
            oracleSQLLoader.StartInfo.Arguments =
                    "userid=" + user + "@" + server +
                    ", control='" + ctl + "'" +
                        ", log='" + log + "'" +
                        ", data='" + data + "'" +
                        ", bad='" + bad + "'" +
                        ", discard='" + disc + "'";
            oracleSQLLoader.StartInfo.UseShellExecute = false;
            // sqlldr asks for the password that userid leaves out: it goes on standard input, not
            // on the command line where other users can read it.
            oracleSQLLoader.StartInfo.RedirectStandardInput = true;
            try
            {
                oracleSQLLoader.Start();
                // Closing standard input after the one line tells sqlldr that no more input
                // follows.
                oracleSQLLoader.StandardInput.WriteLine(pass);
                oracleSQLLoader.StandardInput.Close();
                oracleSQLLoader.WaitForExit();
            }catch (System.ComponentModel.Win32Exception){
                throw new Exception("The Program sqlldr was not found on the machine, either install oracle client with utility sqlldr or if it is installed add the path to it under windows environment variable, in the variable PATH");
            }
            exitcode = oracleSQLLoader.ExitCode;
            oracleSQLLoader.Close();

            // Only the log and bad files are listed, and only those that exist; the discard file
            // is left out.
            if (logfiles != null)
            {
                List<string> foundLogFiles = new List<string>();

                if (File.Exists(log))
                    foundLogFiles.Add(log);
                if (File.Exists(bad))
                    foundLogFiles.Add(bad);

                logfiles.CurrentValue = foundLogFiles;
            }

            //if there is no bad filer, then sql loader returns non empty value if the discard file is non empty
            //therefore changing error if there is not a bad file
            if(exitcode == 2 && !File.Exists(bad) && File.Exists(disc))
                exitcode = 0;

            // Because the field itself was changed, LogAfterAction also reports success for an
            // exit code 2 that was reset to 0.
            return exitcode;
        }

    }
}
