/*
 * Checks that a job can start operating-system programs and other job files. Each test builds a
 * job as markup and runs it through Jobs.RunMain, or through Jobs.Write for the second job file.
 * The test then compares the printed lines, and for the shell call the file the program left
 * behind.
 */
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
            // A temp name is reserved and then deleted, so the file can only exist afterwards if
            // the shell command in the job creates it.
            string marker = Path.GetTempFileName();
            File.Delete(marker);
            string output = Jobs.RunMain("<PRINT><CONVERT_INTEGER_TO_STRING><EXECUTE_PROGRAM>\"/bin/sh\"<!---->\"-c \"exit 3\"\"</EXECUTE_PROGRAM>\"\"</CONVERT_INTEGER_TO_STRING></PRINT>"
                + "<EXECUTE_PROGRAM_ACTION>\"/bin/sh\"<!---->\"-c \"echo made > " + marker + "\"\"</EXECUTE_PROGRAM_ACTION>"
                + "<PRINT><CONVERT_INTEGER_TO_STRING><EXECUTE_PROGRAM_CONSOLEOUT>\"/bin/echo\"<!---->\"hello\"<_out/></EXECUTE_PROGRAM_CONSOLEOUT>\"\"</CONVERT_INTEGER_TO_STRING></PRINT>"
                + "<PRINT><_out/></PRINT>",
                "<string><_out/></string>");
            // The shell's exit 3 prints as 3, and echo's exit code 0 prints as 0. The captured
            // _out holds "hello" plus echo's own newline, so printing it adds an empty line.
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

        [Fact]
        public void AnExternalJobThatFailsOrIsMissingLeavesNothingBehind()
        {
            // Each run of this job adds 1 to a count that starts at 0, prints it, then fails on
            // purpose.
            string other = Jobs.Write("<SET_VARIABLE><_count/><INTEGER_ADDITION><_count/>1</INTEGER_ADDITION></SET_VARIABLE>"
                + "<PRINT><CONVERT_INTEGER_TO_STRING><_count/>\"\"</CONVERT_INTEGER_TO_STRING></PRINT><FAIL_SEGMENT>\"stop\"</FAIL_SEGMENT>",
                "<integer><_count>0</_count></integer>");
            string output = Jobs.RunMain("<CREATE_STRING_LIST_VARIABLE><_paths/><new_string>\"" + other + "\"<!---->\"" + other
                + "\"<!---->\"" + other + ".missing\"<!---->\"" + other + "\"</new_string></CREATE_STRING_LIST_VARIABLE>"
                + "<FOREACH_STRING_LIST><_path/><_paths/><do><PROGRAM_SEGMENT>\"run\"<do><EXTERNAL_PROGRAM><_path/><do/></EXTERNAL_PROGRAM></do><on_fail/></PROGRAM_SEGMENT></do></FOREACH_STRING_LIST>",
                "<string><_path/></string><string_list><_paths/></string_list>");
            File.Delete(other);
            // Each existing path prints 1, so the count does not carry over between runs. The
            // missing path prints nothing, and the empty on_fail keeps the loop going after each
            // failure.
            Assert.Equal("1\n1\n1\n", output);
        }
    }
}
