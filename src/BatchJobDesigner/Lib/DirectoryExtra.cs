using System;
using System.IO;

namespace Pelrivex.BatchJobDesigner.Lib
{
    public class DirectoryExtra
    {
        public static void CreateMissingDir(string to)
        {
            // A path without an extension is treated as a folder to create.
            bool isFolder = Path.GetExtension(to).Equals("");
            if (isFolder)
            {
                if (!Directory.Exists(to))
                {
                    Directory.CreateDirectory(to);
                }
            }
            else
            {
                // With an extension, only the parent folder is created; a bare file name has none.
                string DirName = Path.GetDirectoryName(to);
                if (DirName != "" && !Directory.Exists(DirName))
                {
                    Directory.CreateDirectory(DirName);
                }
            }
        }

        /// <summary>
        /// Adds 1, 2, ... before the extension until the name is free: "c:\\a\\r.txt" taken gives
        /// "c:\\a\\r1.txt", then "r2.txt".
        /// </summary>
        public static string FindFreeFileName(string path)
        {
            int i = 1;
            string dirname = Path.GetDirectoryName(path);
            string filename = Path.GetFileNameWithoutExtension(path);
            string ext = Path.GetExtension(path);
            string newto = path;
            while (File.Exists(newto))
            {
                // The old numbered name is not reused; each try builds from the base name.
                newto = dirname + "\\" + filename + i + ext;
                i++;
            }
            return newto;
        }

        /// <summary>
        /// Replaces any existing destination; the same path on both sides is a no-op, but other
        /// spellings of one file are not caught.
        /// </summary>
        public static void FileMove(string sourceFileName, string destFileName)
        {
            if (sourceFileName == destFileName)
                return;
            if (File.Exists(destFileName))
            {
                File.Delete(destFileName);
            }
            File.Move(sourceFileName, destFileName);
        }

        /// <summary>
        /// Checks if the given path is a folder and not a file!
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool IsFolder(string path)
        {
            // Throws if the path does not exist rather than returning false.
            return ((File.GetAttributes(path) & FileAttributes.Directory) == FileAttributes.Directory);
        }
    }
}
