using System;
using System.Data;

namespace Repository.Contracts.Interfaces
{
    public interface IVersionRepository
    {
        Version GetDatabaseVersion();
        /// <summary>
        /// Records the app version inside the given transaction.
        /// </summary>
        void SetDatabaseVersion(IDbTransaction transaction);
    }
}
