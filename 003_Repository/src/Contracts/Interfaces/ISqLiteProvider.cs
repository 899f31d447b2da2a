using System.Data;

namespace Repository.Contracts.Interfaces
{
    public interface ISqLiteProvider
    {
        bool FileExists { get; }
        IDbConnection CreateAndOpenConnection();
        void CreateSqLiteFile();
        /// <summary>
        /// Returns false instead of throwing when the file cannot be deleted.
        /// </summary>
        bool TryDeleteSqLiteFile();
    }
}
