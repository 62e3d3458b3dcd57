using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Running other programs and other job files.
    /// </summary>
    public class ProgramTests
    {
        [Fact]
        public void ProgramsRunWithTheirExitCodesAndOutput()
        {
            string marker = Path.GetTempFileName();
            File.Delete(marker);
            string output = Jobs.RunMain("<PRINT><CONVERT_INTEGER_TO_STRING><EXECUTE_PROGRAM>\"/bin/sh\"<!---->\"-c \"exit 3\"\"</EXECUTE_PROGRAM>\"\"</CONVERT_INTEGER_TO_STRING></PRINT>"
                + "<EXECUTE_PROGRAM_ACTION>\"/bin/sh\"<!---->\"-c \"echo made > " + marker + "\"\"</EXECUTE_PROGRAM_ACTION>"
                + "<PRINT><CONVERT_INTEGER_TO_STRING><EXECUTE_PROGRAM_CONSOLEOUT>\"/bin/echo\"<!---->\"hello\"<_out/></EXECUTE_PROGRAM_CONSOLEOUT>\"\"</CONVERT_INTEGER_TO_STRING></PRINT>"
                + "<PRINT><_out/></PRINT>",
                "<string><_out/></string>");
            Assert.Equal("3\n0\nhello\n\n", output);
            Assert.Equal("made\n", File.ReadAllText(marker));
            File.Delete(marker);
        }

        [Fact]
        public void AnExternalJobRunsInsideThisOne()
        {
            string other = Jobs.Write("<PRINT><_word/></PRINT>", "<string><_word>\"from the other job\"</_word></string>");
            string output = Jobs.RunMain("<EXTERNAL_PROGRAM>\"" + other + "\"<do/></EXTERNAL_PROGRAM><PRINT>\"back\"</PRINT>");
            File.Delete(other);
            Assert.Equal("from the other job\nback\n", output);
        }
    }
}
