/*
 * Declares six built-in function skeletons for the design canvas: sleep, running a program with
 * console output, loading another designer program, running an SQL script, adding a string to a
 * string list, and an FTP upload. Each constructor fills the inherited properties in the same
 * order. It sets FunctionName, then the design texts, category, return type and an optional Action
 * flag. It then builds the argument descriptors in a linked list and assigns them as an array
 * through the Arguments setter. The %var% markers in DesignMessage follow the arguments in order,
 * except that ExternalProgram's second, multi-line argument has no marker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BytesRoad.Net.Ftp;
using Pelrivex.BatchJobDesignerLib.OracleLib;
using Pelrivex.BatchJob.Language.Interfaces;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class SleepProgram : FunctionSkeleton
    {
        public SleepProgram()
        {
            // The base setter stores this as SLEEP_PROGRAM, upper-cased with spaces removed, and
            // raises FunctionNameChanged, which has no subscribers yet while the constructor runs.
            FunctionName = "sleep_program";

            DesignName = "Sleep";
            DesignMessage = "Sleep the program for %var% seconds";
            DesignComment = "";

            Catagory = DesignCatagory.System;

            // Action is not set, so it stays false; only ExecuteProgramWithConsoleOutput and
            // ExternalProgram in this file set it to true.
            ReturnType = typeof(void);

            LinkedList<FunctionSkeletonArgument> arguments = new LinkedList<FunctionSkeletonArgument>();
            FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
            arg.ArgumentName = "sleep_time";
            arg.InputType = typeof(int);
            arguments.AddLast(arg);
            // Assigning through the Arguments setter also scans for multi-line arguments; there
            // are none here, so IsMultiLineFunc stays false.
            Arguments = arguments.ToArray();
        }
    }

    public class ExecuteProgramWithConsoleOutput : FunctionSkeleton
    {
        public ExecuteProgramWithConsoleOutput()
        {
            FunctionName = "execute_program_consoleout";

            DesignName = "Execute advanced";
            DesignMessage = "Execute %var% with args: %var%, console output = %var%";
            DesignComment = "Will run the program and continue once the program has come to an exit, the output is in the form of a string";

            Catagory = DesignCatagory.System;

            ReturnType = typeof(int);
            Action = true;

            LinkedList<FunctionSkeletonArgument> arguments = new LinkedList<FunctionSkeletonArgument>();
            // None of these three arguments gets an ArgumentName, so only their order and
            // InputType tell them apart, matching the three %var% markers in DesignMessage.
            FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            arguments.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            arguments.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(IVariable);
            arguments.AddLast(arg);
            Arguments = arguments.ToArray();
        }
    }

    public class ExternalProgram : FunctionSkeleton
    {
        public ExternalProgram()
        {
            FunctionName = "external_program";

            DesignName = "Load and Run external Batch Designer program";
            DesignMessage = "Run from file: %var%";
            DesignComment = "";
            Catagory = DesignCatagory.Segment;            

            ReturnType = typeof(void);
            Action = true;

            LinkedList<FunctionSkeletonArgument> arguments = new LinkedList<FunctionSkeletonArgument>();
            FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            arguments.AddLast(arg);

            // This second argument has no %var% in DesignMessage. Its MultiLine flag makes the
            // Arguments setter mark the whole skeleton as IsMultiLineFunc.
            arg = new FunctionSkeletonArgument(this);            
            arg.ArgumentName = "do";
            arg.DesignName = "Actions will be loaded here on run";
            arg.InputType = typeof(void);
            arg.MultiLine = true;
            arguments.AddLast(arg);

            Arguments = arguments.ToArray();
        }
    }

    public class SqlRunScript : FunctionSkeleton
    {
        public SqlRunScript()
        {
            FunctionName = "sql_run_script";

            DesignName = "Run sql script";
            // The \n puts the script placeholder on its own line in the node's message.
            DesignMessage = "Server: %var%, Sql script:\n%var%";

            DesignComment = "";
            Catagory = DesignCatagory.Oracle;

            ReturnType = typeof(void);

            LinkedList<FunctionSkeletonArgument> arguments = new LinkedList<FunctionSkeletonArgument>();
            FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(OracleConnection);
            arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            arguments.AddLast(arg);
            Arguments = arguments.ToArray();
        }
    }

    public class AddStringToStringList : FunctionSkeleton
    {
        public AddStringToStringList()
        {
            FunctionName = "add_string_to_string_list";

            DesignName = "Add string to list";
            DesignMessage = "Add %var% to %var%";

            DesignComment = "can only insert into a string list";
            Catagory = DesignCatagory.General;

            ReturnType = typeof(void);

            LinkedList<FunctionSkeletonArgument> arguments = new LinkedList<FunctionSkeletonArgument>();
            FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            // The input type is List<string>, which matches the DesignComment that only string
            // lists are accepted.
            arg.InputType = typeof(List<string>);
            arguments.AddLast(arg);
            Arguments = arguments.ToArray();
        }
    }

    public class FtpUpload : FunctionSkeleton
    {
        public FtpUpload()
        {
            FunctionName = "ftp_upload";

            DesignName = "Upload file to ftp";
            DesignMessage = "Ftp: %var% Upload %var% to %var%";

            DesignComment = "";
            Catagory = DesignCatagory.Ftp;

            ReturnType = typeof(void);

            LinkedList<FunctionSkeletonArgument> arguments = new LinkedList<FunctionSkeletonArgument>();
            FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
            // The first slot takes the BytesRoad FtpClient type, and the next two take strings, in
            // the order of the three %var% markers.
            arg.InputType = typeof(FtpClient);
            arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            arguments.AddLast(arg);

            Arguments = arguments.ToArray();
        }
    }
}
