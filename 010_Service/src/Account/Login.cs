/*
 * Keeps the signed-in user for the service layer. The constructor restores a user from stored
 * settings. LoginAsync and LogoutAsync call the account RPC and then route the result through
 * SetCurrentUser. UpdateLoginInformationAsync refreshes the user from account data by token. All
 * three paths end in the SetCurrentUser(User, bool) overload, which decides whether settings are
 * written and raises LoginChanged. RPC login and logout exceptions are rethrown as service-level
 * contract exceptions, while refresh errors are only logged.
 */
using Domain.Configuration;
using RPC.Contracts;
using RPC.Contracts.Data;
using RPC.Contracts.Exceptions;
using Service.Contracts.Data;
using System;
using System.Threading.Tasks;
using User = Domain.Account.User;
using ILogger = Service.Contracts.Interfaces.ILogger;
using ILoginInfo = Service.Contracts.Interfaces.ILoginInfo;
using ILogin = Service.Contracts.Interfaces.ILogin;
using ISettingsRepository = Repository.Contracts.Interfaces.ISettingsRepository;


namespace Service.Account
{

    public class Login : ILogin, ILoginInfo
    {
        private readonly IAccountLogin accountLogin;
        private readonly IGetAccountData getAccountData;
        private readonly ISettingsRepository settingsRepository;
        /// <summary>
        /// Whether the current login is persisted to settings. A refresh reuses this flag, so it
        /// saves the new user data only when the original login was kept.
        /// </summary>
        private bool isLoginKept;



        private readonly ILogger logger;

        public Login
            (IAccountLogin accountLogin, IGetAccountData getAccountData,
            ISettingsRepository settingsRepository, ILogger logger = null) : base()
        {
            this.accountLogin = accountLogin ??
                throw new ArgumentNullException(nameof(accountLogin));

            this.getAccountData = getAccountData ??
                throw new ArgumentNullException(nameof(getAccountData));

            this.settingsRepository = settingsRepository ??
                throw new ArgumentNullException(nameof(settingsRepository));
            // The logger is optional; when it is null, errors during a refresh are swallowed
            // without any record.
            this.logger = logger;

            this.CurrentUser = CreateInitialUser();
            // A user restored from a stored token counts as kept, since it came from settings; the
            // flag follows that user's IsLoggedIn.
            this.isLoginKept = this.CurrentUser.IsLoggedIn;
        }


        public User CurrentUser { get; private set; }


        /// <summary>
        /// Raised synchronously from SetCurrentUser after every change, including logouts and
        /// refreshes, with the new CurrentUser already set.
        /// </summary>
        public event EventHandler<LoginChangedEventArgs> LoginChanged;

        private User CreateUser(IAccount account)
        {
            // A null account, as passed on logout, maps to User.None.
            if (account != null)
            {
                return new User
                    (account.EMail, account.Id, account.Name, account.Token);
            }

            return User.None;
        }


        private User CreateInitialUser()
        {
            Settings settings = settingsRepository.GetSettings();

            // A blank or whitespace token means there is no stored login, so the other stored
            // fields are ignored.
            if (string.IsNullOrWhiteSpace(settings.UserToken))
            {
                return User.None;
            }

            return new User
                (settings.UserEMail, settings.UserId, settings.UserName,
                settings.UserToken);
        }


        private LoginData CreateLoginData
            (UserLogin userLogin, bool keepLogin)
        {
            // The password is turned into a plain string here only to build the RPC login payload.
            return new LoginData
                (userLogin.EMail, userLogin.SecureStringToString(),
                keepLogin);
        }


        public async Task<User> LoginAsync
            (UserLogin userLogin, bool keepLogin)
        {
            try
            {
                IAccount account =
                    await this.accountLogin.LoginAsync(new JsonRpcQuery(),
                        CreateLoginData(userLogin, keepLogin));

                // Reached only when the RPC call returns; if it throws, CurrentUser and the
                // settings stay unchanged.
                SetCurrentUser(account, keepLogin);

                return CurrentUser;
            }
            catch (LoginException e)
            {
                // Only the RPC login exception is wrapped; any other exception propagates as it
                // is.
                throw new Contracts.Exceptions.LoginException(e);
            }
        }


        public async Task LogoutAsync()
        {
            try
            {
                // Sends the current token even if it is empty; the local logout below does not
                // depend on the result.
                await this.accountLogin.LogoutAsync(new JsonRpcQuery(),
                    CurrentUser.Token);
            }
            catch (LogoutException e)
            {
                throw new Contracts.Exceptions.LogoutException(e);
            }
            finally
            {
                // Runs whether or not the RPC call failed. The local user is cleared, settings are
                // overwritten and LoginChanged fires before any wrapped exception reaches the
                // caller.
                SetCurrentUser
                    ((IAccount)null, false);
            }
        }


        private void RaiseLoginChanged()
        {
            this.LoginChanged?.Invoke
                (this, new LoginChangedEventArgs(CurrentUser));
        }


        /// <summary>
        /// Settings are written for a logout (None), which overwrites the stored email, id, name and
        /// token, or for a logged-in user who asked to stay logged in. A login without keepLogin is
        /// kept in memory only.
        /// </summary>
        private void SetCurrentUser(User user, bool keepLogin)
        {
            CurrentUser = user;
            this.isLoginKept = keepLogin;

            // Example: a login with keepLogin false leaves settings as they were, a login with
            // true stores the four fields, and a logout stores the fields of User.None.
            if (user == User.None ||
                (user.IsLoggedIn && keepLogin))
            {
                Settings settings = settingsRepository.GetSettings();

                settings.UserEMail = user.EMail;
                settings.UserId = user.Id;
                settings.UserName = user.Name;
                settings.UserToken = user.Token;

                settingsRepository.SaveSettings();
            }

            // Raised even when nothing was saved, so listeners see every in-memory change.
            RaiseLoginChanged();
        }


        private void SetCurrentUser(IAccount account, bool keepLogin)
        {
            CurrentUser = CreateUser(account);
            // Calls the User overload. The cast to IAccount in LogoutAsync picks this
            // overload for null.
            SetCurrentUser(CurrentUser, keepLogin);
        }

        /// <summary>
        /// Update the login information of the current user
        /// from the account data.
        /// </summary>
        public async Task UpdateLoginInformationAsync()
        {
            User user = CurrentUser;

            // Without a token there is nothing to query, so the current user is left as is.
            if (string.IsNullOrWhiteSpace(user.Token))
            {
                return;
            }

            try
            {
                JsonRpcQuery query = new JsonRpcQuery();
                IAccount account =
                    await getAccountData.GetAccountDataAsync(query, user.Token);


                // A null result keeps the current user and raises no event.
                if (account != null)
                {
                    User newUser =
                    new User(account.EMail, account.Id, account.Name, account.Token);

                    // A refresh keeps the user's choice: only a kept login is saved again.
                    SetCurrentUser(newUser, this.isLoginKept);
                }
            }
            catch (Exception exc)
            {
                // Every failure is logged and swallowed, so callers of the refresh never see an
                // exception. This includes failures from SetCurrentUser or from LoginChanged
                // handlers.
                this.logger?.Error(exc.Message, exc);
            }

            return;
        }
    }
}
