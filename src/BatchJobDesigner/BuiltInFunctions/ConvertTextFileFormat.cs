/*
 * Converts a document to another format by opening it in a new Word instance through COM interop
 * and saving it under the path given as second argument. InitializeFunction keeps the source path
 * for LogBeforeAction, and ExecuteCode sets success, which LogAfterAction reports. Any failure is
 * held until Word has been told to quit and is then thrown again, so a started Word instance gets
 * Quit on both paths.
 */
using System;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class ConvertTextFileFormat : BaseFunctions.FuncSameTwoArg<string>
    {
        string file;
        /// <summary>
        /// Set false at the start of ExecuteCode and true only after the document has been saved
        /// and closed.
        /// </summary>
        bool success;

        protected override void InitializeFunction()
        {
            file = FirstArg;
        }

        protected override bool DefaultAutLog()
        {
            return true;
        }

        public override bool CanAutoLog
        {
            get { return true; }
        }

        protected override void LogBeforeAction()
        {
            logHeadline("Attempting to convert file format:");
            logEntry("File: " + file);
        }

        protected override void LogAfterAction()
        {
            if(success)
                logHeadline("Successfully converted file format");
            else
                logHeadline("Was unsuccessful in converting file format");
        }

        public override object ExecuteCode()
        {
            Microsoft.Office.Interop.Word.ApplicationClass myWordApp = null;

            Exception Ex = null;
            try
            {
                success = false;
                // Missing.Value fills each optional COM parameter that the call leaves at Word's
                // default.
                object m = System.Reflection.Missing.Value;
                object fileName = FirstArg;
                object saveas = SecondArg;
                object openReadOnly = true;
                object visible = true;

                myWordApp = new Microsoft.Office.Interop.Word.ApplicationClass();

                Microsoft.Office.Interop.Word.Document document = myWordApp.Documents.Open(
                    ref fileName,
                    ref m, ref visible,
                    ref m, ref m, ref m,
                    ref m, ref m, ref m,
                    ref m, ref m, ref m,
                    ref m, ref m, ref openReadOnly, ref m);

                // The target format follows the target path's extension, e.g. C:\out\report.pdf
                // passes ".pdf" to ExtToFormat.
                object saveFormat = Pelrivex.BatchJobDesignerLib.OracleLib.WordFormats.ExtToFormat(System.IO.Path.GetExtension((string)saveas));

                document.SaveAs(ref saveas, ref saveFormat, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m);

                // SaveAs has already written the target, so the document is closed without saving
                // anything further.
                object saveChanges = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
                object originalFormat = Microsoft.Office.Interop.Word.WdOriginalFormat.wdWordDocument;
                object routeDocument = System.Reflection.Missing.Value;
                document.Close(ref saveChanges, ref originalFormat, ref routeDocument);
                success = true;
            }
            catch (Exception e)
            {
                Ex = e;
            }
            // Runs whether or not the conversion threw, as long as the Word instance was created.
            if (myWordApp != null)
            {
                object saveChanges = false;
                object originalFormat = System.Reflection.Missing.Value;
                object routeDocument = System.Reflection.Missing.Value;
                myWordApp.Quit(ref saveChanges, ref originalFormat, ref routeDocument);
            }
            
            // Thrown only after Quit, so the caller still sees the failure; on success null is
            // returned.
            if(Ex != null)
                throw Ex;
            return null;
        }
    }
}
