namespace Service.Contracts.Interfaces
{
    public interface ICheckLoginStatus
    {
        /// <summary>
        /// Receives the page's login state; the reason text says why a user was logged out.
        /// </summary>
        void CheckLoginStatus(bool isLoggedIn, string logoutReasonText);
    }
}
