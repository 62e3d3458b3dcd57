/*
 * Script functions that read the run environment: the local clock, and the program directory taken
 * from the shared environment or from the entry assembly.
 */
using System;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using System.Reflection;
using System.IO;
namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class GetSysDate : Function
    {
        public override object ExecuteCode()
        {            
            // Local time, including the time of day.
            return DateTime.Now;
        }
    }
    public class GetProgramPath : Function
    {
        public override object ExecuteCode()
        {            
            // With no directory set, the folder of the entry assembly's file is used instead.
            if(Enviroment.ProgramDir == null){
                Assembly assembly = Assembly.GetEntryAssembly();
                return Path.GetDirectoryName(assembly.Location);
            }
            return Enviroment.ProgramDir;
        }
    }
}
