/*
 * File system helpers. They give the entry executable's directory, check whether files and folders
 * exist while returning false instead of throwing, validate file names, and give per-user local
 * and roaming application data directories.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Library.File
{
    public class Path
    {
        public static string ExecutableDirectory => GetDirectory(Assembly.GetEntryAssembly().Location);

        public static string GetDirectory(string filePath)
        {
            return System.IO.Path.GetDirectoryName(filePath);
        }

        public static bool IsExistingFile(string fileName)
        {
            // Null or empty names return false before any file system access.
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }

            try
            {
                // Constructing FileInfo throws for some malformed paths. The catch maps that case,
                // and any failure from Exists, to false.
                var fileInfo = new FileInfo(fileName);
                return System.IO.File.Exists(fileName);
            }
            catch
            {
                return false;
            }
        }

        public static bool IsExistingFolder(string folder)
        {
            if (string.IsNullOrEmpty(folder))
            {
                return false;
            }

            try
            {
                // Same pattern as IsExistingFile: malformed paths throw from FileInfo and return
                // false.
                var fileInfo = new FileInfo(folder);
                return Directory.Exists(folder);
            }
            catch
            {
                return false;
            }
        }

        public static bool IsValidFileName(string fileName)
        {
            // Any invalid character makes the name invalid, for example "a/b.txt" because of '/'.
            // Null or empty names are also invalid.
            return !string.IsNullOrEmpty(fileName) && !System.IO.Path.GetInvalidFileNameChars().Any(ch => fileName.Contains(ch));
        }

        private static readonly string companyFolderName = "DeepL_GmbH";
        /// <summary>
        /// Both directories are computed once, at type initialization, under the user's local and
        /// roaming application data folders. Nothing here creates them.
        /// </summary>
        public static string DeepLLocalAppDataDirectory { get; } = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), companyFolderName);
        public static string DeepLRoamingAppDataDirectory { get; } = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), companyFolderName);
    }
}
