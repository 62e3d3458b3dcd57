/*
 * Runs the document conversion and page-split functions on small files in the temporary folder.
 * Convert writes one RTF letter and converts it to the named target, so the target's extension
 * chooses the format.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Word functions through the Word stand-in of stubs/.
    /// </summary>
    public class OfficeTests : InTempFolder
    {
        string Convert(string to)
        {
            File.WriteAllText(Path.Combine(dir, "letter.rtf"), "{\\rtf1 Dear reader}");
            return Jobs.RunMain("<CONVERT_TEXT_FILE_FORMAT>\"" + Path.Combine(dir, "letter.rtf") + "\"<!---->\"" + Path.Combine(dir, to) + "\"</CONVERT_TEXT_FILE_FORMAT>");
        }

        [Fact]
        public void ConvertsRtfToDoc()
        {
            Convert("letter.doc");
            // The converted file holds exactly the source's text.
            Assert.Equal("{\\rtf1 Dear reader}", File.ReadAllText(Path.Combine(dir, "letter.doc")));
        }

        [Fact]
        public void AnUnknownFormatEndsTheJob()
        {
            Exception e = Assert.ThrowsAny<Exception>(() => Convert("letter.pdf"));
            // The message names the extension without its dot.
            Assert.Equal("unknown file format extension pdf", e.Message);
        }

        [Fact]
        public void SplitsADocumentIntoItsPages()
        {
            // Form feeds divide the text into three pages, and the pages folder must exist before
            // the split.
            File.WriteAllText(Path.Combine(dir, "report.rtf"), "one\ftwo\fthree");
            Directory.CreateDirectory(Path.Combine(dir, "pages"));
            string output = Jobs.RunMain("<SET_VARIABLE><_pages/><SPLIT_TEXT_FILE>\"" + Path.Combine(dir, "report.rtf") + "\"<!---->\"" + Path.Combine(dir, "pages")
                + "\"</SPLIT_TEXT_FILE></SET_VARIABLE><FOREACH_STRING_LIST><_page/><_pages/><do><PRINT><_page/></PRINT></do></FOREACH_STRING_LIST>",
                "<string_list><_pages/></string_list><string><_page/></string>");
            string[] pages = { "one", "two", "three" };
            string listed = "";
            for (int n = 1; n <= 3; n++)
            {
                // Pages are named after the source with "_page_" and a number counted from 1,
                // joined to the folder with a backslash. They are listed in page order, and the
                // source file stays unchanged.
                string page = Path.Combine(dir, "pages") + "\\report_page_" + n + ".rtf";
                listed += page + "\n";
                Assert.Equal(pages[n - 1], File.ReadAllText(page));
            }
            Assert.Equal(listed, output);
            Assert.Equal("one\ftwo\fthree", File.ReadAllText(Path.Combine(dir, "report.rtf")));
        }
    }
}
