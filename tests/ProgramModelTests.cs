/*
 * Checks the designer's program model: saving and reloading, stepping with the debugger, building
 * a custom function in code, and editing steps and variables. Every test works on the shared
 * BatchDesigner.Instance, so each loads or runs its own program first. Where they redirect the
 * console or debug, they put back the console and the pause flag in finally blocks. Call builds a
 * step from a function in the default namespace with its arguments already in place.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Pelrivex.BatchJobDesigner;
using Pelrivex.BatchJobDesigner.Interfaces;
using Xunit;

namespace Tests
{
    public class ProgramModelTests
    {
        BatchDesigner designer = BatchDesigner.Instance;

        [Fact]
        public void ASavedProgramLoadsAndRunsTheSame()
        {
            // _day and _whole are declared with values, while _undeclared is set without any
            // declaration and still prints. The real 3.0 prints as "3".
            string path = Jobs.Write("<PRINT><CONVERT_DATE_TO_STRING><_day/>\"yyyy-MM-dd\"</CONVERT_DATE_TO_STRING></PRINT>"
                + "<PRINT><CONVERT_DATE_TO_STRING>14-03-2024<!---->\"yyyy-MM-dd\"</CONVERT_DATE_TO_STRING></PRINT>"
                + "<PRINT><CONVERT_REAL_TO_STRING><_whole/></CONVERT_REAL_TO_STRING></PRINT>"
                + "<PRINT><CONVERT_REAL_TO_STRING>2.5</CONVERT_REAL_TO_STRING></PRINT>"
                + "<PRINT><CONVERT_BOOLEAN_TO_STRING>true</CONVERT_BOOLEAN_TO_STRING></PRINT>"
                + "<PRINT><CONVERT_INTEGER_TO_STRING>-42<!---->\"\"</CONVERT_INTEGER_TO_STRING></PRINT>"
                + "<SET_VARIABLE><_undeclared/>\"text\"</SET_VARIABLE><PRINT><_undeclared/></PRINT>",
                "<date><_day>05-03-2024</_day></date><real><_whole>3.0</_whole></real>");
            string expected = "2024-03-05\n2024-03-14\n3\n2.5\nTrue\n-42\ntext\n";
            Assert.Equal(expected, Jobs.Run(path));

            // Run has loaded the program, so Save writes that loaded program back over the same
            // file before the next run reloads it.
            designer.Save(path);
            Assert.Equal(expected, Jobs.Run(path));

            // The functions that used a removed variable are disabled, and still save.
            designer.RemoveVariable(designer.FindVariable("day"));
            // FindVariable takes the name without the underscore the file uses. The PRINT that
            // read _day stays disabled through the save, so the rerun loses only the first line.
            designer.Save(path);
            Assert.Equal(expected.Substring("2024-03-05\n".Length), Jobs.Run(path));
            File.Delete(path);
        }

        [Fact]
        public void TheDebuggerStepsThroughACaughtFailureAndEnds()
        {
            string path = Jobs.Write("<PROGRAM_SEGMENT>\"task\"<do><FAIL_SEGMENT>\"boom\"</FAIL_SEGMENT></do>"
                + "<on_fail><PRINT><LAST_ERROR_MSG/></PRINT></on_fail></PROGRAM_SEGMENT><PRINT>\"after\"</PRINT>");
            // The program stays in memory once loaded, so the file can be deleted at once.
            designer.Load(path);
            File.Delete(path);
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                // Each step then waits at a break until Step releases it.
                designer.StartDebug();
                Step(); // PROGRAM_SEGMENT
                Step(); // FAIL_SEGMENT
                // After the failing segment nothing has printed yet, because the error message
                // appears only from the on_fail step.
                Thread.Sleep(500);
                Assert.Equal("", output.ToString());
                Step(); // PRINT of the error
                Thread.Sleep(500);
                Assert.Equal("boom\n", output.ToString().Replace("\r", ""));
                Step(); // PRINT "after"
                // Polls for up to five seconds until the session ends after its last step.
                for (int i = 0; i < 50 && designer.DebugModeOn; i++) Thread.Sleep(100);
                Assert.Equal("boom\nafter\n", output.ToString().Replace("\r", ""));

                // Once the session has ended, or been stopped, a plain run does not wait.
                Assert.True(Task.Run(() => designer.Execute()).Wait(5000));
                // Starting a session and stopping it at once must also leave Execute free to run
                // through.
                designer.StartDebug();
                designer.stopDebug();
                Assert.True(Task.Run(() => designer.Execute()).Wait(5000));
            }
            finally
            {
                Console.SetOut(console);
                // Pause is cleared even when an assert fails, so later tests on the singleton
                // don't stop at a break.
                designer.Pause = false;
            }
        }

        /// <summary>
        /// Releases the break that the debugger waits at.
        /// </summary>
        void Step()
        {
            // The half-second wait gives the debug run time to reach its next break before that
            // break is released.
            Thread.Sleep(500);
            designer.RunNextDebug();
        }

        static Function Call(string name, params IReturnable[] args)
        {
            // Looks the function up by name in the default namespace, takes its program, and
            // appends each argument to the slot with the same index.
            Function f = (Function)BatchDesigner.Instance.Lang.DefaultNamespace.FindFunction(name).GetProgram;
            for (int i = 0; i < args.Length; i++) f.Args[i].AddLast(args[i]);
            return f;
        }

        [Fact]
        public void ACustomFunctionGetsTheValuesOfItsCall()
        {
            DeclaredCustomFunction greet = new DeclaredCustomFunction();
            greet.Name = "greet";
            // The declaration text has two %var% places. Args[1] makes the function return
            // nothing, and Args[2] holds its variables in order: who, then greeting.
            greet.Declartion.Args[0].AddLast(Constant.Create("greet %var% with %var%"));
            greet.Declartion.Args[1].AddLast(Constant.Create(typeof(void)));
            IReturnable who = Call("CREATE_FUNCTION_VARIABLE", Constant.Create("who"), Constant.Create(typeof(string)));
            greet.Declartion.Args[2].AddLast(who);
            greet.Declartion.Args[2].AddAfter(who, Call("CREATE_FUNCTION_VARIABLE", Constant.Create("greeting"), Constant.Create(typeof(string))));
            greet.AddLast(Call("PRINT", Call("CONCATENATE_THREE", new Variable(greet.Variables.Single(v => v.Name == "greeting")),
                Constant.Create(" "), new Variable(greet.Variables.Single(v => v.Name == "who")))));
            designer.Lang.DefaultNamespace.AddFunction(greet);

            // The call's values bind to the variables in their declared order, "World" to who and
            // "Hello" to greeting, so the body prints the greeting, a space, then the name.
            Assert.Equal("Hello World\n", Jobs.RunMain("<CUSTOM_FUNC_GREET>\"World\"<!---->\"Hello\"</CUSTOM_FUNC_GREET>"));

            // A removed step is reported; a removed function stays removed when renamed.
            int removed = 0;
            greet.Removed += (s, e) => removed++;
            // The body holds only its PRINT step, so removing that step fires Removed exactly
            // once.
            greet.Remove(greet.AllReturnableList.Single());
            Assert.Equal(1, removed);
            designer.Lang.DefaultNamespace.RemoveFunction(greet.CodeName);
            greet.Name = "welcome";
            // After removal from the namespace, the renamed function isn't found under its new
            // code name.
            Assert.Null(designer.Lang.DefaultNamespace.FindFunction(greet.CodeName));
        }

        [Fact]
        public void EditsKeepTheProgramWhole()
        {
            // The first PRINT is disabled, and _word and _other exist only for the edits below.
            string path = Jobs.Write("<PRINT disabled=\"\">\"hidden\"</PRINT>"
                + "<SET_STRING_VARIABLE><_text/>false<new_string>\"a\"</new_string></SET_STRING_VARIABLE><PRINT><_text/></PRINT>",
                "<string><_text>\"\"</_text><_word>\"b\"</_word><_other>\"c\"</_other></string>");
            designer.Load(path);
            File.Delete(path);

            // A copy of a disabled step stays disabled, a copied null constant keeps its type.
            designer.AddLast((IReturnable)((Function)designer.AllReturnableList.First()).Clone());
            // The clone added above goes at the end and stays disabled, so "hidden" never prints.
            // A typed null constant's clone keeps long as its return type.
            Assert.Equal(typeof(long), ((IReturnable)new Pelrivex.BatchJobDesigner.ConstantTypes.ObjectConstant(typeof(long)).Clone()).ReturnType);
            // A value put in between leaves again with its variable.
            Function set = (Function)designer.AllReturnableList.ElementAt(1);
            // Index 1 is the SET_STRING_VARIABLE step. A reference to _word is placed after "a" in
            // its new_string slot, and removing _word takes that reference out again.
            set.Args[2].AddAfter(set.Args[2].First, new Variable(designer.FindVariable("word")));
            designer.RemoveVariable(designer.FindVariable("word"));
            // A value that replaces another is added once.
            int added = 0;
            // Args[1] already holds false, so the new false takes its place and Added fires once.
            set.Args[1].Added += (s, e) => added++;
            set.Args[1].AddLast(Constant.Create(false));
            Assert.Equal(1, added);
            // A name that another variable has is refused, and the variable keeps its own.
            Assert.ThrowsAny<ArgumentException>(() => designer.FindVariable("other").Name = "text");
            Assert.Equal("other", designer.FindVariable("other").Name);

            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                designer.Execute();
            }
            finally
            {
                Console.SetOut(console);
            }
            // Only "a" prints: both copies of the disabled PRINT are skipped, and _word's value
            // has left the assignment.
            Assert.Equal("a\n", output.ToString().Replace("\r", ""));
        }
    }
}
