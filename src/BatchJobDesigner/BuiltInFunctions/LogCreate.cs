/*
 * Script function that opens a batch log, writes a header about the program and the machine, and
 * returns the logger so that later steps can write to it.
 */
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Pelrivex.BatchJobDesignerLib;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class LogCreate : FuncSameTwoArg<string>
    {
        public override object ExecuteCode()
        {
            // The regex drops trailing backslashes from the first argument before the second is
            // joined on, e.g. "C:\logs\" and "run" give "C:\logs\run"; it also stops at the first
            // line break.
            string workDir = Regex.Match(FirstArg,".*(?<!\\\\)").Value+"\\"+SecondArg;
            BatchLogger logger = new BatchLogger(workDir,true);

            Assembly assembly = Assembly.GetEntryAssembly();
            logger.logMessage("Program info");
            logger.logMessageWithoutTimeStamp("Executed from: "+assembly.Location);
            // The script path is built from the environment's program directory and name plus
            // ".xml".
            logger.logMessageWithoutTimeStamp("Using script: " + Enviroment.ProgramDir + "\\" + Enviroment.ProgramName + ".xml");                                 

            logger.logMessage("Execution info");
            logger.logMessageWithoutTimeStamp("Server: "+System.Environment.MachineName);
            logger.logMessageWithoutTimeStamp("User: "+System.Environment.UserName);

            return logger;
        }
    }
}
