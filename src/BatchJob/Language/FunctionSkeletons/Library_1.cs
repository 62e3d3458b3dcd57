using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language.Interfaces;
using Pelrivex.BatchJob.Language.FunctionSkeletons;
using System.Xml;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Will perform the given actions until the given criteria is met.
    /// </summary>
    public class While : FunctionSkeleton
    {
        /// <summary>
        /// The loop body is the multi-line "do" argument, which has no %var% in the message. So the
        /// one placeholder stands for the condition alone.
        /// </summary>
        public While()
        {
            this.FunctionName = "while_loop";
            this.DesignName = "Loops until condition is true";
            this.DesignMessage = "Loop - Until %var% is true";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.General;
            this.ReturnType = typeof(void);
            this.Action = true;

            // Arguments are collected in a LinkedList and then copied to an array. AddLast keeps
            // insertion order, so the order of the AddLast calls is the order of the Arguments
            // array.
            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.DesignName = "condition";
            arg.InputType = typeof(bool);
            t_arguments.AddLast(arg);

            // This argument is a void-typed, multi-line block of actions rather than a value. It
            // is added after the condition and is the second entry of Arguments.
            arg = new FunctionSkeletonArgument(this);
            arg.ArgumentName = "do";
            arg.DesignName = "Do - Actions";
            arg.InputType = typeof(void);
            arg.MultiLine = true;
            t_arguments.AddLast(arg);

            // Two arguments but only one %var% in DesignMessage, because the multi-line "do" block
            // has no placeholder.
            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Oracle skeleton for disconnecting a variable that has an open oracle connection
    /// </summary>
    public class OracleDisconnect : FunctionSkeleton
    {
        public OracleDisconnect()
        {
            this.FunctionName = "oracle_disconnect";
            this.DesignName = "Disconnect";
            this.DesignMessage = "Disconnect oracle connection %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Oracle;
            this.ReturnType = typeof(void);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            // The only input is an OracleConnection from the designer library. Its single %var% in
            // DesignMessage matches this one argument.
            arg.InputType = typeof(Pelrivex.BatchJobDesignerLib.OracleLib.OracleConnection);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Skeleton for performing a SQL query and getting back a result.
    /// </summary>
    public class SqlQuery : FunctionSkeleton
    {
        public SqlQuery()
        {
            this.FunctionName = "sql_query";
            this.DesignName = "Run sql query";
            // Two %var% placeholders, one for each argument added below. The "\n" puts the query
            // text on its own line under the server.
            this.DesignMessage = "Server: %var%, Sql query:\n%var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Oracle;
            // The result is typed as a Dictionary keyed by string, so any block taking this output
            // must accept Dictionary<string, object>.
            this.ReturnType = typeof(Dictionary<string, object>);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            // The connection comes first and the query string second, matching the order of
            // "Server" and "Sql query" in DesignMessage.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(Pelrivex.BatchJobDesignerLib.OracleLib.OracleConnection);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Combines four strings into one by performing the following operation: str1 + str2 + str3 + str4
    /// </summary>
    public class ConcatenateFour : FunctionSkeleton
    {
        public ConcatenateFour()
        {
            this.FunctionName = "concatenate_four";
            this.DesignName = "Concatenate four strings";
            // Four %var% placeholders for the four string arguments, joined in the order they are
            // added.
            this.DesignMessage = "%var% + %var% + %var% + %var%";
            this.DesignComment = "Combines four strings into one";
            this.Catagory = DesignCatagory.General;
            this.ReturnType = typeof(string);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Adds recipient strings to a mail warner, the recipients are assigned default priority none.
    /// </summary>
    public class MailWarnerAddRecipient : FunctionSkeleton
    {
        public MailWarnerAddRecipient()
        {
            // This FunctionName differs in word order from DesignName and the class name. It is
            // kept exactly as written.
            this.FunctionName = "set_many_recipients_mailwarner";
            this.DesignName = "Add many recipients to Mail";
            this.DesignMessage = "Add recipients to %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Mail_Warning;
            this.ReturnType = typeof(void);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(Pelrivex.BatchJobDesignerLib.MailWarner);
            t_arguments.AddLast(arg);

            // This is a multi-line list of PriorityRecipient entries, so it has no %var% in
            // DesignMessage. The single placeholder there stands for the MailWarner.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(Pelrivex.BatchJobDesignerLib.PriorityRecipient);
            arg.MultiLine = true;
            // ArgumentName and DesignName are set here, as on the other multi-line arguments in
            // this file, while the single-value arguments leave them unset.
            arg.ArgumentName = "mail_recipients";
            arg.DesignName = "Add - Recipient";
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Adds recipient strings with given priority to a mail warner.
    /// </summary>
    public class MailWarnerCreateRecipient : FunctionSkeleton
    {
        public MailWarnerCreateRecipient()
        {
            this.FunctionName = "mailwarner_create_recipient";
            this.DesignName = "Create recipient";
            this.DesignMessage = "Addresse: %var%, Recieve: %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Mail_Warning;
            // The return type is PriorityRecipient, the same type the multi-line argument of
            // MailWarnerAddRecipient takes. This is how a created recipient can be fed into that
            // list.
            this.ReturnType = typeof(Pelrivex.BatchJobDesignerLib.PriorityRecipient);
            this.Action = true;

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            // PresetOnly below limits the choice to these four Priority values.
            arg.InputType = typeof(Priority);
            // Each label reads as a threshold: a recipient set to a level is described as getting
            // that level "or higher". Priority.High is labelled "Highest only" because no level
            // sits above it here.
            arg.Presets = new Preset[]{new Preset("None or higher",Priority.None)
                    , new Preset("Low or higher",Priority.Low)
                    , new Preset("Medium or higher",Priority.Medium)
                    , new Preset("Highest only",Priority.High)
            };
            arg.PresetOnly = true;
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Skeleton for closing a log
    /// </summary>
    public class LogClose : FunctionSkeleton
    {
        public LogClose()
        {
            this.FunctionName = "log_close";
            this.DesignName = "Close log";
            this.DesignMessage = "Close log %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Log;
            this.ReturnType = typeof(void);
            this.Action = true;

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            // The single input is a BatchLogger, matching the one %var% in DesignMessage.
            arg.InputType = typeof(Pelrivex.BatchJobDesignerLib.BatchLogger);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Checks if Date is equal
    /// </summary>
    public class EqualDate : FunctionSkeleton
    {
        public EqualDate()
        {
            this.FunctionName = "is_date_equal";
            this.DesignName = "Is Date equal";
            this.DesignMessage = "%var% == %var%";
            // DesignComment states that only the date part is compared, not the time of day,
            // although the inputs are full DateTime values.
            this.DesignComment = "only checks if the dates are equal not the times";
            
            this.Catagory = DesignCatagory.Logic;
            this.ReturnType = typeof(bool);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(System.DateTime);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(System.DateTime);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Fuction for checking if integer is equal
    /// </summary>
    public class EqualInteger : FunctionSkeleton
    {
        public EqualInteger()
        {
            this.FunctionName = "is_integer_equal";
            this.DesignName = "Is Integer Equal";
            this.DesignMessage = "%var% == %var%";
            this.DesignComment = "is left equal to the right integer";
            
            this.Catagory = DesignCatagory.Logic;
            this.ReturnType = typeof(bool);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(int);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(int);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }


    /// <summary>
    /// Open a filestream and write to file.
    /// </summary>
    public class FileWrite : FunctionSkeleton
    {
        public FileWrite()
        {
            this.FunctionName = "file_write";
            this.DesignName = "Write to file";
            this.DesignMessage = "Write to file: %var%, text: %var%";
            // DesignComment states that text is appended when the file already holds text. The
            // first string is the file path and the second is the text, in DesignMessage order.
            this.DesignComment = "text is appended if other text exists";

            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(void);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(System.String);
            t_arguments.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(System.String);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Returns Extension of File
    /// </summary>
    public class GetFileNameExt : FunctionSkeleton
    {
        public GetFileNameExt()
        {
            this.FunctionName = "get_file_ext";
            this.DesignName = "Extension of file";
            this.DesignMessage = "extension of %var%";
            // For example, with the path C:\pelrivex\test.log, DesignComment gives "log" as the
            // result, with no leading dot.
            this.DesignComment = "for instance C:\\pelrivex\\test.log will return log";
            
            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(string);
            this.Action = true;

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Copies a file to a specified location.
    /// </summary>
    public class FileCopy : FunctionSkeleton
    {
        public FileCopy()
        {
            this.FunctionName = "file_copy";
            this.DesignName = "Copy a file";
            this.DesignMessage = "Copy file: %var%, to %var%.";
            // DesignComment points to FileCopyAdv for copies that must not overwrite. This block
            // has no overwrite argument of its own.
            this.DesignComment = "overwrites file by default use advanced file copy overwise.";
            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(void);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Creates a list of folder names in a folder.
    /// </summary>
    public class ListOfFolderNames : FunctionSkeleton
    {
        public ListOfFolderNames()
        {
            this.FunctionName = "list_folders";
            this.DesignName = "List of Folder names";
            this.DesignMessage = "List folder names in %var%, with search depth: %var%";
            // DesignComment speaks of files, while DesignName and DesignMessage speak of folder
            // names. The depth argument below decides whether nested folders are searched.
            this.DesignComment = "creates a list of all files in folder(including files in folders inside the given folder)";
            
            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(List<string>);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            // The search depth is a System.IO.SearchOption restricted by PresetOnly to the two
            // listed values. "Top Directory only" is listed first here.
            arg.InputType = typeof(System.IO.SearchOption);
            arg.PresetOnly = true;
            arg.Presets = new Preset[]{new Preset("Top Directory only",System.IO.SearchOption.TopDirectoryOnly),
                        new Preset("All Directories",System.IO.SearchOption.AllDirectories)
                };
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Copies a file to a specified location with specified overwrite.
    /// </summary>
    public class FileCopyAdv : FunctionSkeleton
    {
        public FileCopyAdv()
        {
            this.FunctionName = "file_copy_adv";
            this.DesignName = "Copy a file advanced";
            this.DesignMessage = "Copy file: %var%, to %var%. Overwrite=%var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(void);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(bool);
            // The overwrite flag starts as true, the same behaviour DesignComment of FileCopy
            // describes for the plain copy block.
            arg.StartingValue = true;
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Checks if the given folder is empty.
    /// </summary>
    public class IsFolderEmpty : FunctionSkeleton
    {
        public IsFolderEmpty()
        {
            this.FunctionName = "is_folder_empty";
            this.DesignName = "Is folder empty";
            this.DesignMessage = "is %var% folder empty.";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(bool);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Will load in a xml file.
    /// </summary>
    public class XmlDataOpen : FunctionSkeleton
    {
        public XmlDataOpen()
        {
            this.FunctionName = "xml_data_open";
            this.DesignName = "Start a Xml data file";
            this.DesignMessage = "Start xml data: %var%";
            // DesignComment states that an existing file is read in and not kept open, and that a
            // missing file leads to a new document being prepared instead.
            this.DesignComment = "If there is a file the data will be loaded into the program, file won't keep open, otherwise it will prepare a new file.";
            this.Catagory = DesignCatagory.DataStorage;
            this.ReturnType = typeof(XmlDocument);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(String);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Converts a string to a boolean
    /// </summary>
    public class StringToBoolean : FunctionSkeleton
    {
        public StringToBoolean()
        {
            this.FunctionName = "convert_string_to_boolean";
            this.DesignName = "Converts a String to boolean";
            this.DesignMessage = "S2B(%var%)";
            // DesignComment gives the string "true" giving the boolean true as its example.
            this.DesignComment = "This will forexample convert the string \"true\" to the boolean value true";

            this.Catagory = DesignCatagory.Conversion;
            this.ReturnType = typeof(bool);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(String);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Performs integer subtraction.
    /// </summary>
    public class SubtractionInteger : FunctionSkeleton
    {
        public SubtractionInteger()
        {
            // Unlike the other FunctionName values in this file, this one is upper case. It is
            // kept exactly as written.
            this.FunctionName = "INTEGER_SUBTRACTION";
            this.DesignName = "Subtraction";
            this.DesignMessage = "%var% - %var%";
            // Left minus right, in the order of the arguments. For example, 5 - 3 = 2, and 3 - 5 =
            // -2.
            this.DesignComment = "for instance: 1 - 1 = 0";

            this.Catagory = DesignCatagory.Arithmetic;
            this.ReturnType = typeof(int);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(int);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(int);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Creates a function variable.
    /// </summary>
    public class CreateFunctionVariable : FunctionSkeleton
    {
        public CreateFunctionVariable()
        {
            this.FunctionName = "create_function_variable";
            this.DesignName = "Create Variable";
            this.DesignMessage = "%var% -> %var%";
            // DesignComment states that a rejected variable name is replaced by unaccepted_var.
            this.DesignComment = "In case the variable name is not accepted the name will be changed to unaccepted_var";

            this.Catagory = DesignCatagory.Function;
            // The result is an IDeclaredVariable rather than a value, built from the name and type
            // arguments below.
            this.ReturnType = typeof(IDeclaredVariable);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(String);
            arg.StartingValue = "var_name";
            // DisableFunctions is set on both arguments, so the name and the type are set directly
            // rather than from another block. The name starts as "var_name".
            arg.DisableFunctions = true;
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(Type);
            arg.DisableFunctions = true;
            // The type starts as typeof(void) until a type is chosen.
            arg.StartingValue = typeof(void);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Empties the folder of directory.
    /// </summary>
    public class EmptyFolder : FunctionSkeleton
    {
        public EmptyFolder()
        {
            this.FunctionName = "empty_folder";
            this.DesignName = "Empty folder for files";
            // DesignMessage speaks only of files in the folder. DesignName says the same ("for
            // files").
            this.DesignMessage = "Delete all files in folder %var%";
            this.DesignComment = "";
            
            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(void);
            this.Action = true;

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Creates a list of file names in a folder.
    /// </summary>
    public class ListOfFileNamesAdvanced : FunctionSkeleton
    {
        public ListOfFileNamesAdvanced()
        {
            this.FunctionName = "list_files_adv";
            this.DesignName = "List of File names Advanced";
            this.DesignMessage = "List file names in %var% select: %var%, option: %var%";
            // The select pattern follows the *.* / *.txt wildcard form given in DesignComment.
            // Results are given as path\filename.ext.
            this.DesignComment = "creates a list of all files in folder, select can be *.* to select all or *.txt to only select txt, in form path\\filename.ext";

            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(List<string>);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(System.IO.SearchOption);
            arg.PresetOnly = true;
            // The same two SearchOption values as in ListOfFolderNames, but listed in the reverse
            // order, with "Search all folders" first.
            arg.Presets = new Preset[]{new Preset("Search all folders",System.IO.SearchOption.AllDirectories),
                        new Preset("Search current Folder only",System.IO.SearchOption.TopDirectoryOnly)
                };
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Gets the Month from a date
    /// </summary>
    public class GetMonthFromDate : FunctionSkeleton
    {
        public GetMonthFromDate()
        {
            this.FunctionName = "get_month_from_date";
            this.DesignName = "Get Month from date";
            this.DesignMessage = "MonthOfDate(%var%)";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Conversion;
            this.ReturnType = typeof(int);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(DateTime);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Checks if Date is greater
    /// </summary>
    public class GreaterDate : FunctionSkeleton
    {
        public GreaterDate()
        {
            this.FunctionName = "is_date_greater";
            this.DesignName = "Is Date newer";
            this.DesignMessage = "%var% is newer than %var%";
            // "Newer" means the left date is later than the right date.
            this.DesignComment = "is the date of left newer than the date of right";
            
            this.Catagory = DesignCatagory.Logic;
            this.ReturnType = typeof(bool);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(System.DateTime);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(System.DateTime);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
    
    /// <summary>
    /// runs a loop for all strings in a list
    /// </summary>
    public class ForeachStringInList : FunctionSkeleton
    {
        public ForeachStringInList()
        {
            this.FunctionName = "foreach_string_list";
            this.DesignName = "Foreach String in List";
            this.DesignMessage = "Foreach %var% in %var% do actions";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.General;
            this.ReturnType = typeof(void);
            this.Action = true;

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            // The loop variable is passed as an IVariable, not a value. AllowedBaseTypes limits it
            // to string variables.
            arg.InputType = typeof(IVariable);
            arg.AllowedBaseTypes = new Dictionary<Type, Object>();
            // AllowedBaseTypes is used only for its keys here: typeof(string) is added with a null
            // value.
            arg.AllowedBaseTypes.Add(typeof(string), null);
            t_arguments.AddLast(arg);

            // The list to loop over is a List<string>, the same return type as the file and folder
            // listing blocks.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(List<string>);
            t_arguments.AddLast(arg);

            // The multi-line "do" block has no %var% in DesignMessage, which is why three
            // arguments meet two placeholders.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(void);
            arg.MultiLine = true;
            arg.ArgumentName = "do";
            arg.DesignName = "Do - Actions";
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Combines two strings into one by performing the following operation: str1 + str2
    /// </summary>
    public class Concatenate : FunctionSkeleton
    {
        public Concatenate()
        {
            this.FunctionName = "concatenate";
            this.DesignName = "Concatenate two strings";
            this.DesignMessage = "%var% + %var%";
            this.DesignComment = "Combines two strings into one";
            this.Catagory = DesignCatagory.General;
            this.ReturnType = typeof(string);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Returns the name of the given file
    /// </summary>
    public class GetFileName : FunctionSkeleton
    {
        public GetFileName()
        {
            this.FunctionName = "get_file_name";
            this.DesignName = "Name from a filepath";
            this.DesignMessage = "Filename(%var%)";
            // For example, with the path C:\pelrivex\test.log, DesignComment gives "test.log" as
            // the result, extension included. GetFileNameExt gives "log" for the same path.
            this.DesignComment = "for instance C:\\pelrivex\\test.log will return test.log";
            
            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(string);
            this.Action = true;

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Acquire if last readln reached end of file.
    /// </summary>
    public class HasReachedEndOfFile : FunctionSkeleton
    {
        public HasReachedEndOfFile()
        {
            this.FunctionName = "has_reached_end_of_file";
            this.DesignName = "End of File";
            this.DesignMessage = "%var% has reached end of file?";
            this.DesignComment = "";
            
            this.Catagory = DesignCatagory.File;
            this.ReturnType = typeof(bool);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            // The input is a System.IO.StreamReader, so this block applies to a reader opened
            // elsewhere, not to a path.
            arg.InputType = typeof(System.IO.StreamReader);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Converts a Real to an Integer
    /// </summary>
    public class RealToInteger : FunctionSkeleton
    {
        public RealToInteger()
        {
            this.FunctionName = "convert_real_to_integer";
            this.DesignName = "Converts an real to integer";
            this.DesignMessage = "R2I(%var%)";
            this.DesignComment = "for instance the number 23.6 gets converted into integer \"24\"";
            
            this.Catagory = DesignCatagory.Conversion;
            this.ReturnType = typeof(int);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(double);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Gets the Day from a date
    /// </summary>
    public class GetDayFromDate : FunctionSkeleton
    {
        public GetDayFromDate()
        {
            this.FunctionName = "get_day_from_date";
            this.DesignName = "Get Day from date";
            this.DesignMessage = "DayOfDate(%var%)";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Conversion;
            this.ReturnType = typeof(int);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(DateTime);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Unzips a zip file, takes everything in zip and unzips it into a given folder
    /// </summary>
    public class Unzip : FunctionSkeleton
    {
        public Unzip()
        {
            this.FunctionName = "unzip";
            this.DesignName = "Unzip all";
            this.DesignMessage = "Unzip, zip file: %var% to %var%. On Same file: %var%";
            // The first string is the zip file, the second is the target folder, and the third
            // argument chooses what happens when an extracted file already exists.
            this.DesignComment = "All files in folder will be unzipped";
            this.Catagory = DesignCatagory.Zip;
            this.ReturnType = typeof(void);
            this.Action = true;

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(System.String);
            t_arguments.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(System.String);
            t_arguments.AddLast(arg);
            arg = new FunctionSkeletonArgument(this);
            // Ionic.Zip.ExtractExistingFileAction comes from DotNetZip. PresetOnly limits it to
            // the three listed actions: skip the existing file, overwrite it silently, or throw.
            arg.InputType = typeof(Ionic.Zip.ExtractExistingFileAction);
            arg.Presets = new Preset[] { new Preset("Skip", Ionic.Zip.ExtractExistingFileAction.DoNotOverwrite),
                new Preset("Overwrite", Ionic.Zip.ExtractExistingFileAction.OverwriteSilently),
                new Preset("Generate Error", Ionic.Zip.ExtractExistingFileAction.Throw) };
            arg.PresetOnly = true;
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Returns the Program name
    /// </summary>
    public class GetProgramName : FunctionSkeleton
    {
        public GetProgramName()
        {
            this.FunctionName = "get_program_name";
            this.DesignName = "Program Name";
            // No %var% here, because this block takes no arguments.
            this.DesignMessage = "Name of program file";
            // DesignComment states that the name comes without its extension.
            this.DesignComment = "Gets the name that this program's file without extension";

            this.Catagory = DesignCatagory.System;
            this.ReturnType = typeof(string);
            this.Action = false;

            // The list stays empty, so Arguments becomes a zero-length array rather than null.
            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }

    /// <summary>
    /// Fuction for checking if Real is lesser
    /// </summary>
    public class LesserReal : FunctionSkeleton
    {
        public LesserReal()
        {
            this.FunctionName = "is_real_lesser";
            this.DesignName = "Is Real lesser";
            // The comparison is strict: equal values give false. For example, 2.0 < 2.0 is false.
            this.DesignMessage = "%var% < %var%";
            this.DesignComment = "is left lesser than right real";

            this.Catagory = DesignCatagory.Logic;
            this.ReturnType = typeof(bool);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(double);
            t_arguments.AddLast(arg);

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(double);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}
