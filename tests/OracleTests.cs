/*
 * Runs the database and bulk-loader functions against a database file in the temporary folder.
 * Connect stores a connection in _db, which every SQL step then uses. The loader tests change the
 * process-wide PATH to choose which loader program is found, so Dispose restores the value read at
 * construction before removing the folder.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// ORACLE_* and SQL_* through the Oracle client replacement (SQLite) and the sqlldr stand-in.
    /// </summary>
    public class OracleTests : InTempFolder
    {
        readonly string path = Environment.GetEnvironmentVariable("PATH");

        public override void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", path);
            base.Dispose();
        }

        string Connect()
        {
            return "<SET_VARIABLE><_db/><ORACLE_CONNECT>\"" + Path.Combine(dir, "jobs.db") + "\"<!---->\"scott\"<!---->\"tiger\"</ORACLE_CONNECT></SET_VARIABLE>";
        }

        const string Variables = "<oracleconnection><_db/></oracleconnection><string_dictionary><_rows/></string_dictionary>";

        [Fact]
        public void ScriptsWriteRowsThatAQueryReadsBack()
        {
            // Rows come back as a dictionary from each column name to the list of that column's
            // values. With ORDER BY name, index 1 is the second row, so the output is Bob and then
            // his age, printed as "42".
            string output = Jobs.RunMain(Connect()
                + "<SQL_RUN_SCRIPT><_db/>\"CREATE TABLE people (name TEXT, age INTEGER)\"</SQL_RUN_SCRIPT>"
                + "<SQL_RUN_SCRIPT><_db/>\"INSERT INTO people VALUES ('Ann', 31), ('Bob', 42)\"</SQL_RUN_SCRIPT>"
                + "<SET_VARIABLE><_rows/><SQL_QUERY><_db/>\"SELECT name, age FROM people ORDER BY name\"</SQL_QUERY></SET_VARIABLE>"
                + "<PRINT><GET_STRING_IN_LIST><IS_STRINGLIST><GET_VALUE_STRING_DICTIONARY><_rows/>\"name\"</GET_VALUE_STRING_DICTIONARY></IS_STRINGLIST>1</GET_STRING_IN_LIST></PRINT>"
                + "<PRINT><GET_STRING_IN_LIST><IS_STRINGLIST><GET_VALUE_STRING_DICTIONARY><_rows/>\"age\"</GET_VALUE_STRING_DICTIONARY></IS_STRINGLIST>1</GET_STRING_IN_LIST></PRINT>"
                + "<ORACLE_DISCONNECT><_db/></ORACLE_DISCONNECT>", Variables);
            Assert.Equal("Bob\n42\n", output);
        }

        [Fact]
        public void ASqlErrorEndsTheJob()
        {
            // The database's error message escapes RunMain, so the PRINT after the failing script
            // never runs.
            Exception e = Assert.ThrowsAny<Exception>(() => Jobs.RunMain(Connect()
                + "<SQL_RUN_SCRIPT><_db/>\"INSERT INTO missing VALUES (1)\"</SQL_RUN_SCRIPT><PRINT>\"after\"</PRINT>", Variables));
            Assert.Contains("no such table", e.Message);
        }

        string Loader()
        {
            // Prints the loader's return code, then the first log path it put into _logs; this
            // test's folder is the log folder argument.
            return "<PRINT><CONVERT_INTEGER_TO_STRING><SQL_LOADER_SIMPLE>\"orcl\"<!---->\"scott\"<!---->\"tiger\"<!---->\"data.csv\"<!---->\"load.ctl\"<!---->\""
                + dir + "\"<_logs/></SQL_LOADER_SIMPLE>\"\"</CONVERT_INTEGER_TO_STRING></PRINT>"
                + "<PRINT><GET_STRING_IN_LIST><_logs/>0</GET_STRING_IN_LIST></PRINT>";
        }

        [Fact]
        public void SqlLoaderRunsAndListsItsLog()
        {
            // Puts the stubs folder, four levels above the build output, first on PATH with a
            // colon separator, so its sqlldr is the one found.
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs")) + ":" + path);
            string[] output = Jobs.RunMain(Loader(), "<string_list><_logs/></string_list>").Split('\n');
            Assert.Equal("0", output[0]);
            Assert.StartsWith(dir + "\\load_", output[1]);
            // The log records the user id joined to the database name with "@", and leaves out the
            // password.
            Assert.Contains("userid=scott@orcl,", File.ReadAllText(output[1]));
            Assert.DoesNotContain("tiger", File.ReadAllText(output[1]));
        }

        [Fact]
        public void WithoutSqlLoaderTheJobSaysWhatIsMissing()
        {
            // With a PATH that holds only the new, empty temporary folder, no program named sqlldr
            // can be found.
            Environment.SetEnvironmentVariable("PATH", dir);
            Exception e = Assert.ThrowsAny<Exception>(() => Jobs.RunMain(Loader(), "<string_list><_logs/></string_list>"));
            Assert.StartsWith("The Program sqlldr was not found", e.Message);
        }
    }
}
