using System.Threading.Tasks;

namespace Service.Contracts.Interfaces
{
    public interface ILogin
    {
        /// <summary>
        /// Ends the session of the current user.
        /// </summary>
        Task LogoutAsync();
    }
}
