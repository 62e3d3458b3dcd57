/*
 * Drives the file, folder, text-reader and zip functions by building job programs as XML text and
 * running them with Jobs.RunMain inside this class's temporary folder. Each test then compares
 * what the job printed, or what it left on disk. In turns a path under that folder into a quoted
 * string constant, and "<!---->" sits between constants that follow each other as arguments. A
 * job's steps run in order, so later steps see the files that earlier ones made.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// File, folder, text file and zip functions, in a folder of their own.
    /// </summary>
    public class FileTests : InTempFolder
    {
        string In(string name)
        {
            // Quotes go around the full path, so "in/a.txt" becomes the constant for that file
            // inside this test's own folder.
            return "\"" + Path.Combine(dir, name) + "\"";
        }

        [Fact]
        public void FilesAndFoldersAreMadeCopiedMovedListedAndRemoved()
        {
            // Traced: a.txt is copied into out, copied to b, b is moved to c, c to d, and a is
            // deleted, so out holds only d.txt with "hello" and c no longer exists, hence "False".
            // The extension comes back without its dot, giving "dtxthello". Five bytes plus one
            // gives 6, and the write date is later than the fixed past date, giving "True". After
            // EMPTY_FOLDER and FOLDER_DELETE the in folder is empty, hence the last "True".
            string output = Jobs.RunMain("<FOLDER_CREATE>" + In("in/sub") + "</FOLDER_CREATE>"
                + "<FILE_CREATE>" + In("in/a.txt") + "<!---->true</FILE_CREATE>"
                + "<FILE_WRITE>" + In("in/a.txt") + "<!---->\"hello\"</FILE_WRITE>"
                + "<FILE_COPY>" + In("in/a.txt") + "<!---->" + In("out") + "</FILE_COPY>"
                + "<FILE_COPY_ADV>" + In("out/a.txt") + "<!---->" + In("out/b.txt") + "<!---->true</FILE_COPY_ADV>"
                + "<FILE_MOVE>" + In("out/b.txt") + "<!---->" + In("out/c.txt") + "</FILE_MOVE>"
                + "<FILE_MOVE_ADV>" + In("out/c.txt") + "<!---->" + In("out/d.txt") + "<!---->true</FILE_MOVE_ADV>"
                + "<FILE_DELETE>" + In("out/a.txt") + "</FILE_DELETE>"
                + "<PRINT><CONVERT_BOOLEAN_TO_STRING><FILE_EXISTS>" + In("out/c.txt") + "</FILE_EXISTS></CONVERT_BOOLEAN_TO_STRING></PRINT>"
                + "<FOREACH_STRING_LIST><_path/><LIST_FILES>" + In("out") + "</LIST_FILES><do><PRINT><CONCATENATE_THREE><GET_FILE_NAME_WITHOUT_EXT><_path/></GET_FILE_NAME_WITHOUT_EXT>"
                + "<GET_FILE_EXT><_path/></GET_FILE_EXT><FILE_READ_ALL><_path/></FILE_READ_ALL></CONCATENATE_THREE></PRINT></do></FOREACH_STRING_LIST>"
                + "<FOREACH_STRING_LIST><_path/><LIST_FILES_ADV>" + In("in") + "<!---->\"*.txt\"<preset psnum=\"1\"/></LIST_FILES_ADV><do><PRINT><GET_FILE_NAME><_path/></GET_FILE_NAME></PRINT></do></FOREACH_STRING_LIST>"
                + "<FOREACH_STRING_LIST><_path/><LIST_FOLDERS>" + In("in") + "<preset psnum=\"0\"/></LIST_FOLDERS><do><PRINT><GET_FILE_NAME><_path/></GET_FILE_NAME></PRINT></do></FOREACH_STRING_LIST>"
                + "<PRINT><CONVERT_INTEGER_TO_STRING><INTEGER_ADDITION><GET_FILE_LENGTH>" + In("out/d.txt") + "</GET_FILE_LENGTH>1</INTEGER_ADDITION>\"\"</CONVERT_INTEGER_TO_STRING></PRINT>"
                + "<PRINT><CONVERT_BOOLEAN_TO_STRING><IS_DATE_GREATER><GET_FILE_WRITE_DATE>" + In("out/d.txt") + "</GET_FILE_WRITE_DATE>01-01-2020</IS_DATE_GREATER></CONVERT_BOOLEAN_TO_STRING></PRINT>"
                + "<EMPTY_FOLDER>" + In("in") + "</EMPTY_FOLDER><FOLDER_DELETE>" + In("in/sub") + "</FOLDER_DELETE>"
                + "<PRINT><CONVERT_BOOLEAN_TO_STRING><IS_FOLDER_EMPTY>" + In("in") + "</IS_FOLDER_EMPTY></CONVERT_BOOLEAN_TO_STRING></PRINT>"
                + "<FOLDER_DELETE>" + In("out") + "</FOLDER_DELETE>",
                "<string><_path/></string>");
            Assert.Equal("False\ndtxthello\na.txt\nsub\n6\nTrue\nTrue\n", output);
            // FOLDER_DELETE must also take out's remaining file, d.txt, with it.
            Assert.False(Directory.Exists(Path.Combine(dir, "out")));
        }

        [Fact]
        public void ATextFileIsReadTopToBottomAndBottomToTop()
        {
            // lines.txt has no final newline, and crlf.txt ends each line with CRLF and holds
            // non-ASCII letters. The expected output shows neither a cut last line nor an empty
            // line after the final CRLF.
            File.WriteAllText(Path.Combine(dir, "lines.txt"), "first\nsecond\nthird");
            File.WriteAllText(Path.Combine(dir, "crlf.txt"), "caf\u00e9\r\n\u00fcber\r\n");
            string read = "<WHILE_LOOP><HAS_REACHED_END_OF_FILE><_reader/></HAS_REACHED_END_OF_FILE><do><PRINT><FILE_READ_NEXT_LINE><_reader/></FILE_READ_NEXT_LINE></PRINT></do></WHILE_LOOP>";
            string main = "";
            foreach (string file in new[] { "lines.txt", "crlf.txt" })
            {
                // Each file is opened twice into the same _reader. The expected order shows that
                // preset 0 reads the lines first to last and preset 1 reads them last to first.
                main += "<SET_VARIABLE><_reader/><FILE_OPEN>" + In(file) + "<preset psnum=\"0\"/></FILE_OPEN></SET_VARIABLE>" + read
                    + "<SET_VARIABLE><_reader/><FILE_OPEN>" + In(file) + "<preset psnum=\"1\"/></FILE_OPEN></SET_VARIABLE>" + read;
            }
            string output = Jobs.RunMain(main, "<file_reader><_reader/></file_reader>");
            Assert.Equal("first\nsecond\nthird\nthird\nsecond\nfirst\ncaf\u00e9\n\u00fcber\n\u00fcber\ncaf\u00e9\n", output);
        }

        [Fact]
        public void FilesAreZippedAndUnzipped()
        {
            File.WriteAllText(Path.Combine(dir, "report.txt"), "zipped");
            // The same file goes into the archive twice, and unzipping yields both report.txt and
            // report1.txt, so the second copy comes out under a numbered name.
            Jobs.RunMain("<ZIP_FILE_TO_FOLDER>" + In("report.txt") + "<!---->" + In("archive.zip") + "<!---->\"\"</ZIP_FILE_TO_FOLDER>"
                + "<ZIP_FILE_TO_FOLDER>" + In("report.txt") + "<!---->" + In("archive.zip") + "<!---->\"\"</ZIP_FILE_TO_FOLDER>"
                + "<UNZIP>" + In("archive.zip") + "<!---->" + In("unzipped") + "<preset psnum=\"0\"/></UNZIP>");
            Assert.Equal("zipped", File.ReadAllText(Path.Combine(dir, "unzipped/report.txt")));
            Assert.Equal("zipped", File.ReadAllText(Path.Combine(dir, "unzipped/report1.txt")));
        }
    }
}
