/*
 * Decides which schema migrations to run and runs them in one transaction. At construction it
 * reads the database version and finds each concrete MigrationBase subclass in the same assembly
 * whose MigrationAttribute version lies above the database version and at or below the app
 * version. It instantiates those in ascending version order. Upgrade then runs each one's Up and
 * records the app version in the same transaction, rolling back and throwing a MigrationException
 * on any failure. Versions are compared on major, minor and build only.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using DeepL.Contracts.Interfaces;
using Repository.Contracts.Exceptions;
using Repository.Contracts.Interfaces;

namespace Repository.Migrations
{
    public class Migrator : IMigrator
    {
        private readonly IAppInfo appInfo;
        private readonly Version databaseVersion;
        private readonly Dictionary<Version, MigrationBase> migrations;
        private readonly IVersionRepository versionRepository;
        /// <summary>
        /// Set when the database version could not be read; databaseVersion then holds the app
        /// version instead.
        /// </summary>
        private bool couldNotRetrieveDatabaseVersion;

        public Migrator(IAppInfo appInfo, IVersionRepository versionRepository)
        {
            this.appInfo = appInfo ?? throw new ArgumentNullException(nameof(appInfo));
            this.versionRepository = versionRepository ?? throw new ArgumentNullException(nameof(versionRepository));
            databaseVersion = GetDatabaseVersion();
            migrations = GetUpgraders();
            // Max over an empty key set returns null for Version, so when there is nothing to run,
            // UpgradeVersion becomes 0.0.
            UpgradeVersion = migrations.Keys.Max() ?? new Version();
        }

        public Version UpgradeVersion { get; }

        private Version GetDatabaseVersion()
        {
            try
            {
                return versionRepository.GetDatabaseVersion();
            }
            catch (RepositoryException)
            {
                couldNotRetrieveDatabaseVersion = true;
            }

            // Falling back to the app version makes GetUpgraders treat the database as current, so
            // it selects no migrations.
            return appInfo.Version;
        } 

        private Dictionary<Version, MigrationBase> GetUpgraders()
        {
            Dictionary<Version, MigrationBase> upgraders = new Dictionary<Version, MigrationBase>();

            if (VersionsAreEqual(appInfo.Version, databaseVersion))
            {
                return upgraders;
            }

            var migrationTypes = typeof(MigrationBase).Assembly
                .GetTypes()
                .Where(t => typeof(MigrationBase).IsAssignableFrom(t) && !t.IsAbstract 
                                                                      && t != typeof(MigrationBase) 
                                                                      && ShouldMigrationBeApplied(t))
                .Select(t=>new{Version=t.GetCustomAttribute<MigrationAttribute>().Version,Type=t})
                .OrderBy(info=>info.Version);
            
            foreach (var migrationTypeInfo in migrationTypes)
            {
                MigrationBase migration = (MigrationBase)Activator.CreateInstance(migrationTypeInfo.Type);
                // Two migration classes with the same version make Add throw an ArgumentException,
                // which comes out of the constructor.
                upgraders.Add(migrationTypeInfo.Version, migration);
            }

            return upgraders;
        }

        private bool IsMigrationNecessary()
        {
            if (VersionIsGreaterThan(UpgradeVersion, appInfo.Version))
            {
                throw new MigrationException($"The upgrade version {UpgradeVersion} is newer than the app version {appInfo.Version}");
            }

            // A database written by a newer app is refused rather than used.
            if (VersionIsGreaterThan(databaseVersion, appInfo.Version))
            {
                throw new MigrationException(
                    $"The database version {databaseVersion} is newer than the app version {appInfo.Version}");
            }
            
            // With no selected migrations, Upgrade does nothing.
            return migrations.Any();
        }

        private bool ShouldMigrationBeApplied(Type type)
        {
            var attribute = type.GetCustomAttribute<MigrationAttribute>();
            if (attribute == null)
            {
                return false;
            }

            // Example: with database 1.0.0 and app 1.2.0, migrations marked 1.1.0 and 1.2.0 pass,
            // while 1.0.0 and 1.3.0 do not.
            return VersionIsLessThanOrEqual(attribute.Version, appInfo.Version)
                   && VersionIsGreaterThan(attribute.Version, databaseVersion);
        }

        private void ThrowIfDatabaseVersionMissing()
        {
            if (couldNotRetrieveDatabaseVersion)
            {
                throw new MigrationException($@"The migration to version {appInfo.SemanticVersion} failed because 
                        the database version could not be retrieved");
            }
        }

        public void Upgrade(IDbConnection connection)
        {
            if (IsMigrationNecessary())
            {
                ThrowIfDatabaseVersionMissing();
                IDbTransaction transaction = null;
                try
                {
                    using (transaction = connection.BeginTransaction())
                    {
                        foreach (var migration in migrations)
                        {
                            migration.Value.Up(transaction);
                        }

                        // Writing the version row inside the same transaction makes the schema
                        // changes and the new version commit together or not at all.
                        versionRepository.SetDatabaseVersion(transaction);
                        transaction.Commit();
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        // Rollback errors are dropped, so the finally block always throws the
                        // MigrationException wrapping the original failure, not the rollback
                        // error.
                        transaction?.Rollback();
                    }
                    catch
                    {
                        // ignore errors while Rolling back
                    }
                    finally
                    {
                        throw new MigrationException(string.Format("The migration to version {0} failed", appInfo.SemanticVersion), ex);
                    }
                }
            }
        }

        private bool VersionsAreEqual(Version version, Version versionToCompareTo)
        {
            return version.Major == versionToCompareTo.Major && version.Minor == versionToCompareTo.Minor && version.Build == versionToCompareTo.Build;
        }

        private bool VersionIsGreaterThan(Version version, Version versionToCompareTo)
        {
            return !VersionsAreEqual(version, versionToCompareTo) && version > versionToCompareTo;
        }

        private bool VersionIsLessThanOrEqual(Version version, Version versionToCompareTo)
        {
            return !VersionIsGreaterThan(version, versionToCompareTo);
        }
    }
}
