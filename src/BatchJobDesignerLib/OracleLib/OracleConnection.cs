using System;
using System.Data;
using System.Diagnostics;
using Oracle.DataAccess.Client;

namespace Pelrivex.BatchJobDesignerLib.OracleLib
{
    /// <summary>
    /// Wraps an Oracle connection, plus helpers for stored procedures and for preparing sqlldr and
    /// sqlplus processes.
    /// </summary>
    public class OracleConnection
    {
        private OracleCommand procedure;
        public Oracle.DataAccess.Client.OracleConnection conn;
        public string datasource;
        public string userid;
        public string password;
        private string connstring;

        //constructor that doesn't do anything
        public OracleConnection()
        {
            procedure = null; //empty
            //good practice not to spam the databace until you really need it.
        }

        public string source()
        {
            return datasource;
        }
        public string user()
        {
            return userid;
        }
        public string passwd()
        {
            return password;
        }
        public string connectiontype()
        {
            return "Oracle";
        }

        public void prepareConnection()
        {
            conn = new Oracle.DataAccess.Client.OracleConnection();
        }

        //quick connect for Managers use
        public void connect()
        {
            conn.ConnectionString = "User Id=" + userid + ";Password=" + password + ";Data Source=" + datasource;
            conn.Open();
        }

        //this is for the managers who don't really like quick.cs
        public void connect(string datasource, string userid, string password)
        {
            this.datasource = datasource;
            this.userid = userid;
            this.password = password;
            this.connstring = "User Id=" + userid + ";Password=" + password + ";Data Source=" + datasource;

            conn = new Oracle.DataAccess.Client.OracleConnection();
            conn.ConnectionString = connstring;
            conn.Open();
        }

        //this returns a table, which can then be read
        public DataTable getTable(string sqlcommand)
        {
            OracleDataAdapter tableadapter = new OracleDataAdapter(sqlcommand, conn);
            OracleCommandBuilder commandbuilder = new OracleCommandBuilder(tableadapter);
            DataTable table = new DataTable();
            tableadapter.Fill(table);
            return table;
        }

        /// <summary>
        /// Runs one statement with no parameters and discards the affected row count.
        /// </summary>
        public void runCommand(String c) {
            OracleCommand runner = new OracleCommand(c, conn);
            runner.CommandType = CommandType.Text;
            runner.Prepare();
            runner.ExecuteNonQuery();
        }

        //stored procedures
        public void LoadProcedure(String sqlcommand)
        {
            procedure = new OracleCommand(sqlcommand, conn);
            procedure.CommandType = CommandType.StoredProcedure;
        }

        /// <summary>
        /// Parameters bind by the order they are added here.
        /// </summary>
        public OracleParameter LoadProcedureParam(String name, OracleDbType type, ParameterDirection dir)
        {
            OracleParameter ret = procedure.CreateParameter();
            ret.ParameterName = name;
            ret.OracleDbType = type;
            ret.Direction = dir; //out must specify the types

            procedure.Parameters.Add(ret);
            return ret;
        }

        public OracleParameter LoadProcedureParam(String name, String value, OracleDbType type)
        {
            // Uses InputOutput so a single parameter can both send a value and return one.
            return LoadProcedureParam(name, value, type, ParameterDirection.InputOutput);
        }

        public OracleParameter LoadProcedureParam(String name, Object value, OracleDbType type)
        {
            return LoadProcedureParam(name, value, type, ParameterDirection.InputOutput);
        }

        public OracleParameter LoadProcedureParam(String name, Object value, OracleDbType type, ParameterDirection dir)
        {
            OracleParameter ret = procedure.CreateParameter();
            ret.ParameterName = name;
            ret.OracleDbType = type;
            ret.Value = value; // this is optional, can be filled in later
            ret.Direction = dir;

            procedure.Parameters.Add(ret);
            return ret;
        }

        /// <summary>
        /// Returns the affected row count and clears the loaded procedure, so each call needs a new
        /// LoadProcedure.
        /// </summary>
        public int ExecProcedure()
        {
            int ret = procedure.ExecuteNonQuery();
            procedure = null;
            return ret;
        }

        /// <summary>
        /// Same as ExecProcedure but drops the count; a function result is read from a ReturnValue
        /// parameter.
        /// </summary>
        public void ExecFunction()
        {
            procedure.ExecuteNonQuery();
            procedure = null;
        }

        //where resultant returned from Oracle
        public OracleDataReader ExecProcedureWithReader()
        {
            OracleDataReader ret;
            ret = procedure.ExecuteReader();
            procedure = null;
            return ret;
        }

        //this disconnects from the oracle database
        public void disconnect()
        {
            conn.Close();
        }

        #region External process runners

        /// <summary>
        /// Returns a configured but unstarted sqlldr process; the caller starts it, writes db_pass
        /// as a line on its standard input (sqlldr asks for the password that userid leaves out,
        /// so other users cannot read it in the process list) and waits. sqlldr must be on the
        /// PATH.
        /// </summary>
        public static System.Diagnostics.Process loadDataFile(string db_user, string db_pass, string db_source, string ctl_path, string data_path, string log_path, string bad_path, string discard_path) 
        {
            Process process = new Process();
            process.StartInfo.FileName = "sqlldr";
            process.StartInfo.Arguments = " userid=" + db_user + "@" + db_source + ", control=\'" + ctl_path + "\', data=\'" + data_path + "\', log=\'" + log_path + "\', bad=\'" + bad_path + "\', discard=\'" + discard_path + "\'";
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardInput = true;
            return process;
        }

        /// <summary>
        /// Returns an unstarted sqlplus process that runs the script in silent mode; the password
        /// appears on the command line.
        /// </summary>
        public static System.Diagnostics.Process runSQLFile(string db_user, string db_pass, string db_source, string sql_path) 
        {
            Process process = new Process();
            process.StartInfo.FileName = "sqlplus";
            process.StartInfo.Arguments = " -s " + db_user + "/" + db_pass + "@" + db_source + " @\"" + sql_path + "\"";
            process.StartInfo.UseShellExecute = false;
            return process;
        }

        #endregion

    }
}
