/*
 * Runs the sample BatchJob.xml copied next to the test binaries and checks its whole printed
 * output.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void TheExampleJobPrintsItsResults()
        {
            string output = Jobs.Run(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BatchJob.xml"));
            Assert.Equal("Hello world\ncount = 1\ncount = 2\ncount = 3\ndone\n", output);
        }
    }
}
