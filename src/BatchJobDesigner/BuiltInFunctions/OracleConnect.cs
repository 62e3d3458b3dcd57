/*
 * Opens an Oracle connection from three string arguments and returns it. The arguments are, in
 * order, the data source, the user and the password. InitializeFunction copies them into fields,
 * which the auto-log hooks and ExecuteCode then share. Logging is on by default. The successful
 * flag is cleared at the start of ExecuteCode and set only after connect returns, so it stays
 * false whenever connect throws.
 */
using System;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Pelrivex.BatchJobDesignerLib.OracleLib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class OracleConnect : FuncSameThreeArg<String>
    {
        String user;
        String pass;
        String source;

        bool successful;

        protected override bool DefaultAutLog()
        {
            return true;
        }

        public override bool CanAutoLog
        {
            get { return true; }
        }

        protected override void InitializeFunction()
        {
            source = FirstArg;
            user = SecondArg;
            pass = ThirdArg;
        }

        protected override void LogBeforeAction()
        {
            logHeadline("Oracle connection");
            logEntry("Source: " + source);
            logEntry("User: " + user);
            logEntry("Trying to connect");
        }

        protected override void LogAfterAction()
        {
            if (successful)
                logHeadline("Connected successfully");
            else
                logHeadline("Was unable to establish connection");
        }

        public override object ExecuteCode()
        {
            successful = false;
            OracleConnection myConnection = new OracleConnection();
            myConnection.prepareConnection();

            myConnection.datasource = source;
            myConnection.userid = user;
            myConnection.password = pass;

            myConnection.connect();
            successful = true;
            return myConnection;
        }
    }
}
