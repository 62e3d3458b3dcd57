/*
 * Downloads one file through a given FtpClient into a local file or folder, replacing an existing
 * target only when the fourth argument is true. The download is tried up to three times, and an
 * attempt counts as timed out when it takes at least 3599 seconds of the 3600 passed to GetFile.
 */
using System;
using BytesRoad.Net.Ftp;
using System.IO;
using Pelrivex.BatchJobDesigner.Lib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class FtpDownload : BaseFunctions.FuncFourArg
    {
        public override object ExecuteCode()
        {
            FtpClient client = (FtpClient)FirstArg;
            string sourceFile = (string)SecondArg;
            string targetPath = (string)ThirdArg;
            bool overwrite = (bool)FourthArg;
            FileMode fileMode;
            if (overwrite)
            {
                fileMode = FileMode.Create;
            }
            else
            {
                // CreateNew makes File.Open throw an IOException if the target already exists.
                fileMode = FileMode.CreateNew;
            }

            Pelrivex.BatchJobDesigner.Lib.DirectoryExtra.CreateMissingDir(targetPath);

            string TargetFile;
            if (Path.GetExtension(targetPath).Equals(""))
            {
                TargetFile = targetPath + @"\" + Path.GetFileName(sourceFile);
            }
            else
            {
                TargetFile = targetPath;
            }

            logAutoHeadline("Ftp - Download");
            logAutoEntry("From: " + sourceFile);
            logAutoEntry("To: " + TargetFile);
            BinaryWriter writer = new BinaryWriter(File.Open(TargetFile, fileMode));
            // The target file is closed however the download ends.
            try
            {
                for (int i = 0; i < 3; i++)
                {
                    // Each attempt writes from the start of the file again.
                    writer.Seek(0, SeekOrigin.Begin);
                    DateTime beforeDownload = System.DateTime.Now;
                    client.GetFile(3600, writer.BaseStream, sourceFile);
                    // An attempt that returns in under 3599 seconds is taken as complete; a third
                    // slow attempt throws instead of retrying.
                    if (!((System.DateTime.Now - beforeDownload).TotalSeconds >= 3599.0))
                    {
                        break;
                    }
                    if (i == 2)
                    {
                        throw new Exception("Ftp download timed out");
                    }

                    logAutoEntry("Ftp download timed out, performing new attempt");
                }

                logAutoEntry("Ftp - Download completed");
            }
            finally
            {
                writer.Close();
            }

            return null;
        }
    }
}
