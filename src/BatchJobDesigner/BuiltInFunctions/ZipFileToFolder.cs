/*
 * Puts a copy of the file named in the first argument into the zip archive named in the second,
 * under the folder given in the third, creating the archive if needed. The file is first copied to
 * the temp folder under a name not yet used in the archive. It is added from there, and the temp
 * copy is then deleted.
 */
using System;
using System.IO;
using Ionic.Zip;
using Pelrivex.BatchJobDesigner.Lib;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class ZipFileToFolder : FuncSameThreeArg<string>
    {
        String ZipPath;
        String Filepath; 
        String FolderInZip;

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

        protected override void InitializeFunction()
        {
            // The zip path comes from the second argument and the file from the first, which is
            // the reverse of the order the log lines print them in.
            ZipPath = this.SecondArg;
            Filepath = this.FirstArg;
            FolderInZip = this.ThirdArg;
        }

        protected override void LogBeforeAction()
        {
            logHeadline("Zipping file to folder");
            logEntry("File: " + Filepath);
            logEntry("Zip folder: " + ZipPath);
        }

        protected override void LogAfterAction()
        {
            logHeadline("Zipping successfully completed");
        }

        public override object ExecuteCode()
        {
            // Open a zip File, or create it if it doesn't exists
            ZipFile zip;
            // An existing archive is opened and added to; otherwise its missing directories are
            // made and a new archive is created.
            if(File.Exists(ZipPath)) {
                zip = ZipFile.Read(ZipPath);
            } else{
                //First recursively create necessary directories
                DirectoryExtra.CreateMissingDir(ZipPath);
                zip = new ZipFile(ZipPath);
            }

            
            int no = 1;
            String name = Path.GetFileName(Filepath);

            // Numbers are tried until the entry name is free: for report.txt the names tried are
            // report.txt, report1.txt, report2.txt and so on.
            while (zip.ContainsEntry(FolderInZip + name))
            {
                name = Path.GetFileNameWithoutExtension(Filepath) + no + Path.GetExtension(Filepath);
                no++;
            }

            // The copy carries the chosen name, so the entry added to the zip gets that name
            // instead of the original one.
            String newpath = Path.GetTempPath() + "\\" + name;
            File.Copy(Filepath, newpath, true);
                     
            // Add to zip
            zip.AddFile(newpath, FolderInZip);

            // Save
            zip.Save();
            // Delete temp
            File.Delete(newpath);
            // Dispose
            zip.Dispose();
            return null;
        }
    }
}
