/*
 * Further built-in functions: a Word-driven split of a document into one file per page, an empty
 * string list factory, a strict less-than on doubles, boolean negation, and
 * CreateFunctionVariable. CreateFunctionVariable builds a declared variable from a name and a type
 * at design time instead of being executed. SplitTextFile shares its success flag between
 * ExecuteCode and LogAfterAction, so the after-log reports the outcome of the latest run.
 */
using System;
using System.Collections.Generic;
using Pelrivex.BatchJobDesigner.Events;
using Pelrivex.BatchJobDesigner;
using BytesRoad.Net.Ftp;
using Pelrivex.BatchJobDesignerLib;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesigner.Lib;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using System.IO;
using Pelrivex.BatchJobDesigner.ConstantTypes;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    /// <summary>
    /// Splits a Word document into one file per page and logs whether it succeeded.
    /// </summary>
    public class SplitTextFile : FuncSameTwoArg<string>
    {
        string file;
        /// <summary>
        /// Set to true only after every page and the source document are closed; LogAfterAction
        /// reads it to choose its headline.
        /// </summary>
        bool success = false;
        protected override void InitializeFunction()
        {
            file = FirstArg;
        }

        #region Logging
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
            logHeadline("Attempting to split file:");
            logEntry("File: " + file);
        }

        protected override void LogAfterAction()
        {
            if (success)
                logHeadline("Successfully splitted file");
            else
                logHeadline("Was unsuccessful in spliting file");
        }
        #endregion

        /// <summary>
        /// Drives Word as ConvertTextFileFormat does: each page of the first argument goes into a
        /// new document saved as [folder]\[name]_page_[n][extension], in the original's format.
        /// </summary>
        public override object ExecuteCode()
        {
            Microsoft.Office.Interop.Word.ApplicationClass myWordApp = null;
            List<string> pageFiles = new List<string>();

            Exception Ex = null;
            try
            {
                // Reset first so that a failed run is not reported as a success left over from an
                // earlier run.
                success = false;
                // Word's interop methods take their options as ref object, so each value is boxed
                // into an object local, and Missing.Value fills each option left at its default.
                object m = System.Reflection.Missing.Value;
                object fileName = file;
                object openReadOnly = true;
                object visible = true;
                object saveChanges = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
                object originalFormat = Microsoft.Office.Interop.Word.WdOriginalFormat.wdWordDocument;
                object what = Microsoft.Office.Interop.Word.WdGoToItem.wdGoToPage;
                object which = Microsoft.Office.Interop.Word.WdGoToDirection.wdGoToAbsolute;
                string extension = Path.GetExtension(file);
                // The save format is looked up from the source extension, and the same extension
                // ends each page file name.
                object saveFormat = Pelrivex.BatchJobDesignerLib.OracleLib.WordFormats.ExtToFormat(extension);

                myWordApp = new Microsoft.Office.Interop.Word.ApplicationClass();

                Microsoft.Office.Interop.Word.Document document = myWordApp.Documents.Open(
                    ref fileName,
                    ref m, ref visible,
                    ref m, ref m, ref m,
                    ref m, ref m, ref m,
                    ref m, ref m, ref m,
                    ref m, ref m, ref openReadOnly, ref m);

                // Pages are numbered from 1; a document with zero pages skips the loop and returns
                // an empty list.
                int pages = document.ComputeStatistics(Microsoft.Office.Interop.Word.WdStatistic.wdStatisticPages, ref m);
                for (int n = 1; n <= pages; n++)
                {
                    object page = n;
                    object nextPage = n + 1;
                    // For a three-page document, page 1 runs from the start of page 1 to one
                    // before the start of page 2, and page 3 runs to the end of the content.
                    object start = document.GoTo(ref what, ref which, ref page, ref m).Start;
                    // The page break that ends a page stays out of its file.
                    object end = n < pages ? document.GoTo(ref what, ref which, ref nextPage, ref m).Start - 1 : document.Content.End;

                    Microsoft.Office.Interop.Word.Document pageDocument = myWordApp.Documents.Add(ref m, ref m, ref m, ref visible);
                    pageDocument.Content.FormattedText = document.Range(ref start, ref end).FormattedText;

                    // For input C:\docs\report.docx and second argument C:\out, page 2 is saved as
                    // C:\out\report_page_2.docx; the output folder is not created here.
                    object pageFile = SecondArg + "\\" + Path.GetFileNameWithoutExtension(file) + "_page_" + n + extension;
                    pageDocument.SaveAs(ref pageFile, ref saveFormat, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m);
                    // Each page document is closed right after saving, so only the source stays
                    // open in Word during the loop.
                    pageDocument.Close(ref saveChanges, ref originalFormat, ref m);
                    pageFiles.Add((string)pageFile);
                }

                document.Close(ref saveChanges, ref originalFormat, ref m);
                success = true;
            }
            catch (Exception e)
            {
                // Held until Word has been quit below; page files saved before the failure remain
                // on disk.
                Ex = e;
            }
            // Word is quit whether or not the split failed, as in ConvertTextFileFormat.
            if (myWordApp != null)
            {
                object saveChanges = false;
                object originalFormat = System.Reflection.Missing.Value;
                object routeDocument = System.Reflection.Missing.Value;
                myWordApp.Quit(ref saveChanges, ref originalFormat, ref routeDocument);
            }

            if (Ex != null)
                throw Ex;
            // The full paths of the page files, in page order.
            return pageFiles;
        }
    }

    public class CreateStringList : Function
    {
        public override object ExecuteCode()
        {
            // A new empty list on each call, so callers do not share one.
            return new List<string>();
        }
    }

    public class LesserReal : FuncSameTwoArg<double>
    {
        public override object ExecuteCode()
        {
            // Strict comparison, so equal values give false.
            return FirstArg < SecondArg;
        }
    }

    public class Not : FuncSameOneArg<bool>
    {
        public override object ExecuteCode()
        {
            return !FirstArg;
        }
    }

    public class CreateFunctionVariable : Function
    {
        DeclaredVariable var;

        internal DeclaredVariable Var
        {
            get { return var; }
            set { var = value; }
        }

        protected override void OnLoad()
        {
            this.Disableable = false;
        }

        public override object ExecuteCode()
        {
            // This function serves only design time through DesignVariable; executing it throws
            // NotSupportedException.
            throw new NotSupportedException();
        }

        internal void DesignVariable(IVariableCollection ivc)
        {
            // The first argument's first value is executed to get the name and the second's to get
            // a Type; the collection creates the variable, starting at that type's default
            // constant.
            this.var = ivc.CreateVariable((string)Args[0].First.Execute(), Constant.CreateDefaultConstant((Type)Args[1].First.Execute()));
        }

        internal void DesignVariable(DeclaredVariable var)
        {
            var.Name = (string)Args[0].First.Execute();
            // The type the second argument holds, whose default constant starts the variable, as
            // in the overload above.
            var.ReturnType = (Type)Args[1].First.Execute();
            var.Value = Constant.CreateDefaultConstant(var.ReturnType);
        }

        internal void DesignVariable()
        {
            // Needs Var to be set first, through the Var property, before it is applied here.
            DesignVariable(var);
        }

        public override object Clone()
        {
            CreateFunctionVariable n = (CreateFunctionVariable)base.Clone();
            n.var = var;
            return n;
        }
    }

}
