using System;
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
            return Capture(() =>
            {
                designer.Load(path);
                designer.Execute();
            });
        }

        /// <summary>
        /// What the action prints.
        /// </summary>
        public static string Capture(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString().Replace("\r", "");
        }

        /// <summary>
        /// Writes a job file of the program's variables and main part; returns its path.
        /// </summary>
        public static string Write(string main, string variables = "")
        {
            string path = Path.Combine(Path.GetTempPath(), "job_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><program><variables>" + variables
                + "</variables><main>" + main + "</main></program>");
            return path;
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
