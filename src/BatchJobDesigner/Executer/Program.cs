/*
 * Entry point of an executer that runs the job stored next to it. The XML name is the executable's
 * name with a trailing _x86, _x64, (x86) or (x64) removed, so Job_x64.exe loads Job.xml from its
 * own folder. The job is then loaded into the single BatchDesigner and executed.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Pelrivex.BatchJobDesigner.Executer
{
    public class Program
    {
        public static void Main()
        {
            Assembly entassembly = System.Reflection.Assembly.GetEntryAssembly();
            string dir = System.IO.Path.GetDirectoryName(entassembly.Location);
            string exename = System.IO.Path.GetFileNameWithoutExtension(entassembly.Location);

            // The greedy first branch stops before the last such suffix; when no suffix is
            // present, the second branch matches the whole name.
            Match m = Regex.Match(exename, "(.*(?=_x86|_x64|\\((x86|x64)\\))|.*)");

            String ext = System.IO.Path.GetExtension(entassembly.Location).Substring(1); 
            Assembly.LoadFile(dir + "\\" + exename + "." + ext); 
            Console.WriteLine("Loading: " + m.Value + ".xml");
            BatchDesigner dsg = BatchDesigner.Instance;

            dsg.Load(dir + "\\" + m.Value + ".xml");
            
            dsg.Execute();
        }
    }
}
