/*
 * Holds one SQLite file path and its connection string, and opens, creates or deletes that file.
 * Connections are only opened when the file already exists, and the caller owns each returned
 * connection and must dispose it.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using Repository.Contracts.Exceptions;
using Repository.Contracts.Interfaces;


namespace Repository.Repositories
{
    public class SqLiteProvider : ISqLiteProvider
    {
        /// <summary>
        /// Foreign Keys=False leaves foreign key enforcement off on every connection.
        /// </summary>
        private const string connectionStringTemplate = "Data Source={0};Version=3;Foreign Keys=False;";
        private const string fileMissingExceptionMessage = "Database file {0} could not be found.";

        private readonly string connectionString;
        private readonly string fileName;

        public SqLiteProvider(string fileName)
        {
            this.fileName = fileName ?? throw new ArgumentNullException(nameof(fileName));
            connectionString = string.Format(connectionStringTemplate, this.fileName);
        }

        public bool FileExists => Library.File.Path.IsExistingFile(fileName);

        public IDbConnection CreateAndOpenConnection()
        {
            // Checking first turns a missing file into a RepositoryException, instead of letting
            // SQLite create a new empty database on open.
            if (FileExists)
            {
                SQLiteConnection connection = new SQLiteConnection(connectionString);
                connection.Open();
                return connection;
            }

            throw new RepositoryException(string.Format(fileMissingExceptionMessage, fileName));
        }

        public void CreateSqLiteFile()
        {
            // GetDirectoryName returns null or empty for a bare file name, and
            // Directory.CreateDirectory throws on those, so the file then goes to the working folder.
            string directory = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            SQLiteConnection.CreateFile(fileName);
        }

        public bool TryDeleteSqLiteFile()
        {
            try
            {
                // File.Delete does not throw for a missing file, so this also returns true when
                // there was nothing to delete; a locked or inaccessible file gives false.
                File.Delete(fileName);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
