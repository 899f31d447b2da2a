/*
 * Reads and writes the Versions table, which gains one dated row for each version written. The
 * latest row by date gives the database version that Migrator compares against the app version,
 * and the earliest row gives the install date. SetDatabaseVersion adds a row inside the migration
 * transaction.
 */
using System;
using System.Data;
using Dapper;
using Dapper.Contrib.Extensions;
using DeepL.Contracts.Interfaces;
using Repository.Contracts.Exceptions;
using Repository.Contracts.Interfaces;
using Repository.Entities;
using Repository.Migrations;


namespace Repository.Repositories
{
    public class VersionRepository : IVersionRepository
    {
        private static readonly string getVersionQuery = "Select Version from Versions order by Date desc limit 1;";
        private static readonly string getInstallDateQuery = "Select Date from Versions order by Date asc limit 1;";

        private readonly IAppInfo appInfo;
        private readonly ISqLiteProvider sqliteProvider;

        public VersionRepository(IAppInfo appInfo, ISqLiteProvider sqliteProvider)
        {
            this.appInfo = appInfo ?? throw new ArgumentNullException(nameof(appInfo));
            this.sqliteProvider = sqliteProvider ?? throw new ArgumentNullException(nameof(sqliteProvider));
        }

        public Version GetDatabaseVersion()
        {
            try
            {
                using (var connection = sqliteProvider.CreateAndOpenConnection())
                {
                    // QueryFirst throws when the table has no rows, and the Version constructor
                    // throws on text it cannot parse; both come out as the RepositoryException
                    // that Migrator catches.
                    string version = connection.QueryFirst<string>(getVersionQuery);
                    return new Version(version);
                }
            }
            catch (Exception exception)
            {
                throw new RepositoryException("Error retrieving the database version.", exception);
            }
        }

        public DateTime? GetInstallDateUtc()
        {
            try
            {
                using (var connection = sqliteProvider.CreateAndOpenConnection())
                {
                    // No rows gives null, and any failure, including a missing database file, also
                    // returns null instead of throwing.
                    var install = connection.QueryFirstOrDefault<DateTime?>(getInstallDateQuery);
                    return install?.ToUniversalTime();
                }
            }
            catch
            {
                return null;
            }
        }

        internal static void SetDatabaseVersionCore(IDbTransaction transaction, string version, DateTime now)
        {
            try
            {
                var versionItem = new AppVersion
                {
                    Version = version, Date = now
                };

                // Passing the transaction makes the insert commit or roll back together with the
                // migration steps.
                transaction.Connection.Insert(versionItem, transaction);
            }
            catch (Exception exception)
            {
                throw new RepositoryException("Error setting the database version",
                    exception);
            }
        }

        public void SetDatabaseVersion(IDbTransaction transaction)
        {
            // Stores the app's semantic version text with the current UTC time, which makes it the
            // newest row for GetDatabaseVersion.
            SetDatabaseVersionCore(transaction, appInfo.SemanticVersion, DateTime.UtcNow);
        }
    }
}
