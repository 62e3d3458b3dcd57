// Replacement of Oracle.DataAccess.Client (Oracle's client library, which no registry serves),
// with only the members that OracleLib/OracleConnection.cs calls. The work is handed on to
// SQLite through Mono.Data.Sqlite: "Data Source" of the connection string names the database
// file; User Id and Password are not used. SQLite has no stored procedures: a command set to
// CommandType.StoredProcedure throws the NotSupportedException of Mono.Data.Sqlite.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Oracle.DataAccess.Client
{
    public enum OracleDbType
    {
        Varchar2
    }

    public class OracleConnection
    {
        internal readonly SqliteConnection Sqlite = new SqliteConnection();

        /// <summary>
        /// Only Data Source is kept, so the getter returns "Data Source=" plus that value, not the
        /// whole string that was set, which Oracle's connection would return.
        /// </summary>
        public string ConnectionString
        {
            get { return Sqlite.ConnectionString; }
            set
            {
                DbConnectionStringBuilder oracle = new DbConnectionStringBuilder { ConnectionString = value };
                Sqlite.ConnectionString = "Data Source=" + oracle["Data Source"];
            }
        }

        public void Open()
        {
            Sqlite.Open();
        }

        public void Close()
        {
            Sqlite.Close();
        }
    }

    public class OracleDataAdapter
    {
        internal readonly SqliteDataAdapter Sqlite;

        public OracleDataAdapter(string selectCommandText, OracleConnection connection)
        {
            Sqlite = new SqliteDataAdapter(selectCommandText, connection.Sqlite);
        }

        public int Fill(DataTable table)
        {
            return Sqlite.Fill(table);
        }
    }

    public class OracleCommandBuilder
    {
        public OracleCommandBuilder(OracleDataAdapter adapter)
        {
            new SqliteCommandBuilder(adapter.Sqlite);
        }
    }

    public class OracleCommand
    {
        private readonly SqliteCommand sqlite;

        public OracleCommand(string commandText, OracleConnection connection)
        {
            sqlite = new SqliteCommand(commandText, connection.Sqlite);
            Parameters = new OracleParameterCollection(sqlite.Parameters);
        }

        public CommandType CommandType
        {
            get { return sqlite.CommandType; }
            set { sqlite.CommandType = value; }
        }

        public OracleParameterCollection Parameters { get; }

        public void Prepare()
        {
            sqlite.Prepare();
        }

        public int ExecuteNonQuery()
        {
            return sqlite.ExecuteNonQuery();
        }

        public OracleDataReader ExecuteReader()
        {
            return new OracleDataReader(sqlite.ExecuteReader());
        }

        public OracleParameter CreateParameter()
        {
            return new OracleParameter(sqlite.CreateParameter());
        }
    }

    public class OracleParameterCollection
    {
        private readonly SqliteParameterCollection sqlite;

        internal OracleParameterCollection(SqliteParameterCollection sqlite)
        {
            this.sqlite = sqlite;
        }

        public int Add(OracleParameter parameter)
        {
            return sqlite.Add(parameter.Sqlite);
        }
    }

    public class OracleParameter
    {
        internal readonly SqliteParameter Sqlite;

        internal OracleParameter(SqliteParameter sqlite)
        {
            Sqlite = sqlite;
        }

        public string ParameterName
        {
            get { return Sqlite.ParameterName; }
            set { Sqlite.ParameterName = value; }
        }

        /// <summary>
        /// Kept here only and never handed to SQLite, so it changes nothing, unlike Oracle's, which
        /// sets the type the value is bound as.
        /// </summary>
        public OracleDbType OracleDbType { get; set; }

        public ParameterDirection Direction
        {
            get { return Sqlite.Direction; }
            set { Sqlite.Direction = value; }
        }

        public object Value
        {
            get { return Sqlite.Value; }
            set { Sqlite.Value = value; }
        }
    }

    /// <summary>
    /// The rows of a command's result, read through SQLite's reader.
    /// </summary>
    public class OracleDataReader
    {
        /// <summary>
        /// Unlike Oracle's reader, this one offers no public Read or Get members.
        /// </summary>
        internal readonly SqliteDataReader Sqlite;

        internal OracleDataReader(SqliteDataReader sqlite)
        {
            Sqlite = sqlite;
        }
    }
}
