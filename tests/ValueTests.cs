/*
 * Checks that value operations work on reals, integers, booleans, dates and strings, each printed
 * through a conversion to string. Arguments inside one element are separated by empty comments.
 */
using Xunit;

namespace Tests
{
    public class ValueTests
    {
        [Fact]
        public void RealArithmeticTakesReals()
        {
            string output = Jobs.RunMain("<PRINT><CONVERT_REAL_TO_STRING><REAL_ADDITION>23.6<!---->0.5</REAL_ADDITION></CONVERT_REAL_TO_STRING></PRINT>"
                + "<PRINT><CONVERT_REAL_TO_STRING><REAL_SUBTRACTION>2.5<!---->0.25</REAL_SUBTRACTION></CONVERT_REAL_TO_STRING></PRINT>");
            // 23.6 plus 0.5 gives 24.1, and 2.5 minus 0.25 gives 2.25, so the real operations must
            // not round to integers.
            Assert.Equal("24.1\n2.25\n", output);
        }

        [Fact]
        public void NotStringToIntegerStringToLowerAndSetDateMonthsRun()
        {
            string output = Jobs.RunMain("<PRINT><CONVERT_BOOLEAN_TO_STRING><NOT>true</NOT></CONVERT_BOOLEAN_TO_STRING></PRINT>"
                + "<PRINT><CONVERT_INTEGER_TO_STRING><INTEGER_ADDITION><CONVERT_STRING_TO_INTEGER>\"41\"</CONVERT_STRING_TO_INTEGER>1</INTEGER_ADDITION>\"\"</CONVERT_INTEGER_TO_STRING></PRINT>"
                + "<PRINT><STRING_TO_LOWER>\"MiXed\"</STRING_TO_LOWER></PRINT>"
                + "<PRINT><CONVERT_DATE_TO_STRING><SET_DATE_MONTHS>7<!---->05-03-2024</SET_DATE_MONTHS>\"dd-MM-yyyy\"</CONVERT_DATE_TO_STRING></PRINT>");
            // "41" parsed and plus 1 gives 42. Setting the month of 05-03-2024 to 7 keeps day and
            // year, which gives 05-07-2024 in dd-MM-yyyy.
            Assert.Equal("False\n42\nmixed\n05-07-2024\n", output);
        }

        [Fact]
        public void StringsAreJoinedReplacedAndMatched()
        {
            string output = Jobs.RunMain("<PRINT><CONCATENATE_THREE>\"a\"<!---->\"b\"<!---->\"c\"</CONCATENATE_THREE></PRINT>"
                + "<PRINT><STRING_REPLACE>\"one-two-three\"<!---->\"-\"<!---->\"+\"</STRING_REPLACE></PRINT>"
                + "<PRINT><GET_REGEX_MATCH>\"order 12 and 345\"<!---->\"[0-9]+\"</GET_REGEX_MATCH></PRINT>"
                + "<PRINT><CONVERT_BOOLEAN_TO_STRING><HAS_REGEX_MATCH>\"no digits\"<!---->\"[0-9]\"</HAS_REGEX_MATCH></CONVERT_BOOLEAN_TO_STRING></PRINT>");
            // The regex match returns the first match, 12, not 345. "no digits" contains no digit,
            // so the match test prints False.
            Assert.Equal("abc\none+two+three\n12\nFalse\n", output);
        }
    }
}
