/*
 * Brings the SQLite file to a usable state. A missing file is created and filled by the full
 * schema script plus default rows, while an existing file is handed to the migrator. Both paths
 * end by checking that the version, setting and statistics rows exist. On any failure the file is
 * deleted and the whole sequence runs once more, so it starts again from a new file. The instance
 * keeps the attempt count and the collected exceptions across that nested retry, and its flags
 * tell callers whether a retry or a deletion happened.
 */
using System;
using System.Data;
using System.Linq;
using Dapper;
using Dapper.Contrib.Extensions;
using Repository.Contracts.Exceptions;
using Repository.Contracts.Interfaces;
using Repository.Entities;

namespace Repository.Initialization
{
    public class DatabaseInitializer
    {
        #region Class variables

        /// <summary>
        /// Fills the {0} slot of initializeErrorText; the choice depends on initializeAttempt.
        /// </summary>
        private static readonly string firstAttemptText = "first";
        private static readonly string secondAttemptText = "second";

        /// <summary>
        /// Example: a failed first attempt whose file was removed reads "...on first attempt. The
        /// database file was deleted: True.", since a bool formats as True or False.
        /// </summary>
        private static readonly string initializeErrorText =
            "Error while initializing the repository on {0} attempt. The database file was deleted: {1}.";
        private static readonly string initializeFailureText = "Repository initialization failed.";

        private static readonly string validateSettingErrorText =
            $"Error while validating the repository : setting is missing.";

        private static readonly string validateStatisticsErrorText =
            $"Error while validating the repository : statistics are missing.";

        private static readonly string validateVersionsErrorText =
            $"Error while validating the repository : versions are missing.";

        #endregion

        #region Instance variables

        private readonly IMigrator migrator;
        private readonly ISqLiteProvider sqliteProvider;
        private readonly IDefaultEntitiesFactory defaultEntitiesFactory;
        /// <summary>
        /// Null until the first failure. It holds a RepositoryException after one failure and an
        /// AggregateException of both failures after a second.
        /// </summary>
        private Exception initializeException = null;
        /// <summary>
        /// Starts at 1 and becomes 2 only just before the nested retry. Only SetInitializeException
        /// reads it.
        /// </summary>
        private int initializeAttempt = 1;

        #endregion

        public DatabaseInitializer(ISqLiteProvider sqliteProvider, IMigrator migrator, IDefaultEntitiesFactory defaultEntitiesFactory)
        {
            this.sqliteProvider = sqliteProvider ?? throw new ArgumentNullException(nameof(sqliteProvider));
            this.migrator = migrator ?? throw new ArgumentNullException(nameof(migrator));
            this.defaultEntitiesFactory = defaultEntitiesFactory ?? throw new ArgumentNullException(nameof(defaultEntitiesFactory));
        }

        #region Public members

        /// <summary>
        /// Stays true after a successful retry, recording that the first attempt failed.
        /// </summary>
        public bool HasInitializeException => initializeException != null;
        public bool IsInitialized { get; private set; }
        /// <summary>
        /// OR-accumulated, so a deletion on the first attempt stays reported even if the retry's
        /// own deletion fails.
        /// </summary>
        public bool WasFileDeleted { get; private set; }

        /// <summary>
        /// A missing file gets the full schema, while an existing file is migrated. Throws only when
        /// initialization did not succeed; after a successful retry it returns, and
        /// HasInitializeException and WasFileDeleted tell what happened.
        /// </summary>
        public void Initialize(bool retryOnFail = true)
        {
            try
            {
                // The migrator runs only on an existing file; a new file gets its tables only from
                // Schema.CreateDatabaseSql and its rows from the factory.
                if (!sqliteProvider.FileExists)
                {
                    sqliteProvider.CreateSqLiteFile();
                    CreateSchema();
                }
                else
                {
                    // The connection is disposed before ValidateDatabase opens its own.
                    using (var connection = sqliteProvider.CreateAndOpenConnection())
                    {
                        migrator.Upgrade(connection);
                    }
                }

                // Runs on both paths. A missing default row throws DatabaseInitializationException
                // into the catch below, like any other failure.
                ValidateDatabase();
                IsInitialized = true;
            }
            catch (Exception e)
            {
                IsInitialized = false;
				
				// Any failure, including failed validation, removes the file, so the retry takes
				// the missing-file branch and rebuilds everything.
				var isFileDeleted = sqliteProvider.TryDeleteSqLiteFile();
                WasFileDeleted |= isFileDeleted;
                SetInitializeException(e, isFileDeleted);
                // The retry runs only if the delete worked and this is the outer call. The nested
                // call passes false, so there are at most two attempts.
                if (isFileDeleted & retryOnFail)
                {
                    initializeAttempt++;
                    // If the nested call fails, it throws from its own final check, and that
                    // exception leaves this catch block. If it succeeds, IsInitialized becomes
                    // true and the check below does not throw.
                    Initialize(false);
                }
            }

            // Cases: first attempt succeeds, no exception; first fails and the delete fails,
            // throws with one wrapped error; retry succeeds, returns with HasInitializeException
            // true.
            if (HasInitializeException && !IsInitialized)
            {
                throw new RepositoryException(initializeFailureText, initializeException);
            }
        }

        #endregion

        #region Instance members

        private void CheckSettings(IDbTransaction transaction)
        {
            var connection = transaction.Connection;
            var defaultSetting = defaultEntitiesFactory.CreateDefaultSetting();

            var setting = connection.GetAll<Setting>(transaction);
            // Only a row whose Id equals the default setting's Id, 1 from DefaultEntitiesFactory,
            // passes; other setting rows do not count.
            if (setting == null || !setting.Any(s => s.Id == defaultSetting.Id))
            {
                throw new DatabaseInitializationException(validateSettingErrorText);
            }
        }

        private void CheckStatistics(IDbTransaction transaction)
        {
            var connection = transaction.Connection;

            var statistics = connection.GetAll<Statistics>(transaction);
            // Any row passes; an empty table fails.
            if (statistics == null || !statistics.Any())
            {
                throw new DatabaseInitializationException(validateStatisticsErrorText);
            }
        }

        private void CheckVersions(IDbTransaction transaction)
        {
            var connection = transaction.Connection;

            var appVersions = connection.GetAll<AppVersion>(transaction);
            // Any row passes; an empty table fails.
            if (appVersions == null || !appVersions.Any())
            {
                throw new DatabaseInitializationException(validateVersionsErrorText);
            }
        }

        private void CreateSchema()
        {
            // Tables and default rows share one transaction. On failure it rolls back and
            // rethrows, and Initialize's catch then deletes the file that was already created.
            using (var connection = sqliteProvider.CreateAndOpenConnection())
            {
                using (var transaction = connection.BeginTransaction())
                {
                    try
                    {
                        connection.Execute(Schema.CreateDatabaseSql, null, transaction);

                        // Runs after the script because the inserts need the tables.
                        InsertDefaultVersion(transaction);
                        InsertDefaultSetting(transaction);
                        InsertDefaultStatistic(transaction);

                        transaction.Commit();
                    }
                    catch
                    {
                        transaction?.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Dapper.Contrib leaves [Key] properties out of the INSERT, so each row's Id comes from
        /// AUTOINCREMENT; in a new table the setting gets 1, the Id CheckSettings looks for.
        /// </summary>
        private void InsertDefaultVersion(IDbTransaction transaction)
        {
            transaction.Connection.Insert(defaultEntitiesFactory.CreateDefaultAppVersion(), transaction);
        }

        private void InsertDefaultStatistic(IDbTransaction transaction)
        {
            transaction.Connection.Insert(defaultEntitiesFactory.CreateDefaultStatistics(), transaction);
        }

        private void InsertDefaultSetting(IDbTransaction transaction)
        {
            transaction.Connection.Insert(defaultEntitiesFactory.CreateDefaultSetting(), transaction);
        }

        private void SetInitializeException(Exception exception, bool wasFileDeleted)
        {
            // Example: when initializeAttempt is 2 and the delete returned false, the message says
            // "second attempt" and "deleted: False".
            var attemptText = initializeAttempt == 1 ? firstAttemptText : secondAttemptText;
            var errorText = string.Format(initializeErrorText, attemptText, wasFileDeleted);
            // The second failure wraps the current exception first and the earlier one second, so
            // both attempts stay visible in the exception passed on.
            initializeException =
                HasInitializeException
                    ? new AggregateException(errorText, exception, initializeException)
                    : new RepositoryException(errorText, exception);
        }

        private void ValidateDatabase()
        {
            using (var connection = sqliteProvider.CreateAndOpenConnection())
            {
                using (var transaction = connection.BeginTransaction())
                {
                    try
                    {
                        // Checks run in this order, and the first missing row throws. The
                        // transaction only reads and is committed, or rolled back before
                        // rethrowing.
                        CheckVersions(transaction);
                        CheckSettings(transaction);
                        CheckStatistics(transaction);

                        transaction.Commit();
                    }
                    catch
                    {
                        transaction?.Rollback();
                        throw;
                    }
                }
            }
        }
        
        #endregion
    }
}
