using System;
using Domain.Account;
using Service.Contracts.Data;

namespace Service.Contracts.Interfaces
{
    public interface ILoginInfo
    {
        User CurrentUser { get; }

        /// <summary>
        /// Raised on every change of the current user, including logout.
        /// </summary>
        event EventHandler<LoginChangedEventArgs> LoginChanged;
    }
}
