/*
 * Runs job programs through Jobs.RunMain and checks their printed output. The tests cover how
 * CANCEL_LOOP ends each kind of loop and how errors pass through nested on_fail handlers.
 */
using Xunit;

namespace Tests
{
    public class ControlFlowTests
    {
        [Fact]
        public void EveryLoopStopsOnCancelLoopAndAStrayOneTouchesNone()
        {
            // The leading CANCEL_LOOP is outside any loop and changes nothing. Each loop stops at
            // its first CANCEL_LOOP, so "never" is not printed and FOREACH prints only "x". The
            // final LOOP shows that no cancel is left over.
            string output = Jobs.RunMain("<CANCEL_LOOP/>"
                + "<LOOP><do><PRINT>\"loop 1\"</PRINT><PRINT>\"loop 2\"</PRINT><CANCEL_LOOP/><PRINT>\"never\"</PRINT></do></LOOP>"
                + "<WHILE_LOOP><IS_INTEGER_GREATER><_count/>2</IS_INTEGER_GREATER><do><SET_VARIABLE><_count/><INTEGER_ADDITION><_count/>1</INTEGER_ADDITION></SET_VARIABLE>"
                + "<PRINT>\"while\"</PRINT><CANCEL_LOOP/><PRINT>\"never\"</PRINT></do></WHILE_LOOP>"
                + "<CREATE_STRING_LIST_VARIABLE><_list/><new_string>\"x\"<!---->\"y\"</new_string></CREATE_STRING_LIST_VARIABLE>"
                + "<FOREACH_STRING_LIST><_item/><_list/><do><PRINT><_item/></PRINT><CANCEL_LOOP/></do></FOREACH_STRING_LIST>"
                + "<LOOP><do><PRINT>\"again 1\"</PRINT><PRINT>\"again 2\"</PRINT><CANCEL_LOOP/></do></LOOP>",
                "<integer><_count>0</_count></integer><string_list><_list/></string_list><string><_item/></string>");
            Assert.Equal("loop 1\nloop 2\nwhile\nx\nagain 1\nagain 2\n", output);
        }

        [Fact]
        public void AFailurePassedOnFromOnFailLeavesNoErrorBehind()
        {
            // The inner on_fail fails again with the message "first", which the outer on_fail
            // prints. The last line shows that Enviroment.Errors is empty afterwards.
            string output = Jobs.RunMain("<PROGRAM_SEGMENT>\"outer\"<do>"
                + "<PROGRAM_SEGMENT>\"inner\"<do><FAIL_SEGMENT>\"first\"</FAIL_SEGMENT></do><on_fail><FAIL_SEGMENT><LAST_ERROR_MSG/></FAIL_SEGMENT></on_fail></PROGRAM_SEGMENT>"
                + "</do><on_fail><PRINT><LAST_ERROR_MSG/></PRINT></on_fail></PROGRAM_SEGMENT>"
                + "<PRINT><CONCATENATE>\"after: \"<LAST_ERROR_MSG/></CONCATENATE></PRINT>");
            Assert.Equal("first\nafter: \n", output);
        }
    }
}
