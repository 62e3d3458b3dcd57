using System;
using System.Diagnostics;
using System.IO;
using Pelrivex.BatchJobDesigner;
using Xunit;

// BatchDesigner is a singleton: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public static class Jobs
    {
        /// <summary>
        /// Loads the job file and runs it as Executer/Program.cs does; returns what it printed.
        /// </summary>
        public static string Run(string path)
        {
            BatchDesigner designer = BatchDesigner.Instance;
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                designer.Load(path);
                designer.Execute();
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString().Replace(Environment.NewLine, "\n");
        }

        /// <summary>
        /// Writes a job file of the program's variables and main part; returns its path.
        /// </summary>
        public static string Write(string main, string variables = "", string path = null)
        {
            path = path ?? Path.Combine(Path.GetTempPath(), "job_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><program><variables>" + variables
                + "</variables><main>" + main + "</main></program>");
            return path;
        }

        /// <summary>
        /// Runs the job as a user does, in a process of its own: the program under the job's name,
        /// beside it (for what needs the program's own entry assembly, such as LOG_CREATE).
        /// </summary>
        public static string RunProgram(string main, string variables = "")
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(dir, "BatchJob.exe"), Path.Combine(dir, "TestJob.exe"), true);
            Write(main, variables, Path.Combine(dir, "TestJob.xml"));
            Process program = Process.Start(new ProcessStartInfo("mono", "TestJob.exe")
                { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true });
            string output = program.StandardOutput.ReadToEnd();
            program.WaitForExit();
            return output;
        }

        /// <summary>
        /// Writes the program to a job file, then runs it.
        /// </summary>
        public static string RunMain(string main, string variables = "")
        {
            string path = Write(main, variables);
            try
            {
                return Run(path);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }

    /// <summary>
    /// A test class that works in a new temporary folder, removed after each test.
    /// </summary>
    public abstract class InTempFolder : IDisposable
    {
        protected readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "test_" + Guid.NewGuid().ToString("N"))).FullName;

        public virtual void Dispose()
        {
            Directory.Delete(dir, true);
        }
    }
}
