using System.Data;

namespace Repository.Contracts.Interfaces
{
    public interface IMigrator
    {
        /// <summary>
        /// Brings the database on this connection up to the app version.
        /// </summary>
        void Upgrade(IDbConnection connection);
    }
}
