/*
 * Exports a Visio drawing to PDF. InitializeFunction stores the first argument as the source path.
 * ExecuteCode opens that file in a COM-created instance and writes its pages to the path in the
 * second argument. ExecuteCode also sets the success field, and LogAfterAction uses it to pick one
 * of its two headlines. The instance is quit in a finally block, and any exception caught earlier
 * is rethrown only after that cleanup.
 */
using System;
using System.IO;
using Pelrivex.BatchJobDesigner.Interfaces;
using Microsoft.Office.Interop.Visio;
using System.Reflection;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class ConvertVisioFileToPdfFormat : BaseFunctions.FuncSameTwoArg<string>
    {
        string file;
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
            get
            {
                return true;
            }
        }

        protected override void LogBeforeAction()
        {
            logHeadline("Attempting to convert file format:");
            logEntry("File: " + file);
        }

        protected override void LogAfterAction()
        {
            if (success)
            {
                logHeadline("Successfully converted file format");
            }
            else
            {
                logHeadline("Was unsuccessful in converting file format");
            }
        }

        public override object ExecuteCode()
        {
            InvisibleApp app = null;
            Exception exception = null;
            try
            {
                // Reset at the start of each run, so a failure after an earlier success on the
                // same object is logged as unsuccessful.
                success = false;
                string fname = file;
                string tname = SecondArg;
                Lib.DirectoryExtra.CreateMissingDir(tname);
                Type visioType = Type.GetTypeFromCLSID(new Guid("000D0A26-0000-0000-C000-000000000046"));
                // The COM class is created from its class id and cast to InvisibleApp. If creation
                // throws, app stays null and the finally block skips Quit.
                app = (InvisibleApp)Activator.CreateInstance(visioType);
                Document doc = app.Documents.Open(fname);
                // Exports pages 1 through doc.Pages.Count and keeps document properties and fonts.
                // Both dialog flags are false, so no user input is needed, and Missing.Value
                // leaves the last optional argument at its default.
                doc.ExportAsFixedFormat(
                    VisFixedFormatTypes.visFixedFormatPDF,
                    tname,
                    VisDocExIntent.visDocExIntentScreen,
                    VisPrintOutRange.visPrintAll,
                    1,
                    doc.Pages.Count,
                    false, /*ShowRangeOption*/
                    false, /*ShowPDFExportOptionsDlg*/
                    true, /*IncludeDocProps*/
                    true, /*KeepAllFonts*/
                    true, /*fMapFonts*/
                    Missing.Value); /*DestIntent*/
                // Marks the document as saved before Close, so closing does not treat it as having
                // unsaved changes.
                app.ActiveDocument.Saved = true;
                doc.Close();
                success = true;
            }
            catch (Exception e) { exception = e; }
            finally
            {
                // Remove instance of it in memory
                if (app != null)
                    app.Quit();
            }
            // Rethrown after the finally block, so the caller still sees the failure once Visio
            // has been quit.
            if (exception != null) throw exception;
            return null;
        }
    }
}
