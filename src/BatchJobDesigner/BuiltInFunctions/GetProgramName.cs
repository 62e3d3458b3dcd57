/*
 * Returns the program name held by Enviroment. When that is null, it falls back to the entry
 * assembly's file name without its extension, so a Location ending in "Job.exe" gives "Job".
 */
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using System.Reflection ;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class GetProgramName : Function
    {
        public override object ExecuteCode()
        {
            if (Enviroment.ProgramName == null)
            {
                var ass=Assembly.GetEntryAssembly();
                return System.IO.Path.GetFileNameWithoutExtension(ass.Location);
            }

            return Enviroment.ProgramName;            
        }
    }
}
