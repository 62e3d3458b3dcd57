/*
 * Extracts a zip archive into a target folder using the DotNetZip library. InitializeFunction
 * reads the archive path and the destination from the two string arguments. It also reads the
 * overwrite rule, which decides what happens when a file already exists at the destination.
 * Logging is on by default, and the hooks report the paths before extraction and a success
 * headline after it.
 */
using System;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Ionic.Zip;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class Unzip : FuncSameTwoArg<String>
    {
        String ZipPath;
        String ToPath;
        ExtractExistingFileAction OverwriteAction;

        protected override bool DefaultAutLog()
        {
            return true;
        }

        public override bool CanAutoLog
        {
            get { return true; }
        }

        protected override void InitializeFunction()
        {
            ZipPath = FirstArg;
            ToPath = SecondArg;
            // The third argument is not one of the two typed string arguments, so it is read
            // directly from Args. It must evaluate to an ExtractExistingFileAction or the cast
            // throws.
            OverwriteAction = (ExtractExistingFileAction)Args[2].First.Execute();
        }

        protected override void LogBeforeAction()
        {
            logHeadline("Unzipping started");
            logEntry("Zip folder: " + ZipPath);
            logEntry("To: " + ToPath);
        }

        protected override void LogAfterAction()
        {
            logHeadline("Unzipping successfully completed");
        }
        public override object ExecuteCode()
        {
            // The archive is closed also when ExtractAll throws.
            ZipFile z= ZipFile.Read(ZipPath);
            try
            {
                z.ExtractAll(ToPath, OverwriteAction);
            }
            finally
            {
                z.Dispose();
            }
            return null;
        }
    }
}
