namespace RPC.Contracts.Data
{
  /// <summary>
  /// Information required for a login except of the login url, which is provided by the configuration service.
  /// </summary>
  public class LoginData
  {
    /// <summary>
    /// Every login made through this class uses this fixed domain; callers cannot choose another.
    /// </summary>
    private const string loginDomain = "windowsApp";

    /// <summary>
    /// Values are stored as given, with no null or format check; the password stays in clear text
    /// for the object's lifetime.
    /// </summary>
    public LoginData(string eMail, string password, bool keepLogin)
    {
      EMail = eMail;
      Password = password;
      KeepLogin = keepLogin;
      LoginDomain = loginDomain;
    }

    /// <summary>
    /// An EMail address, e.g. the user's login name.
    /// </summary>
    public string EMail { get; }

    /// <summary>
    /// The clear text password of the user
    /// </summary>
    public string Password { get; }

    /// <summary> 
    /// If true, e.g. don't logout previously logged in sessions.
    /// </summary>
    public bool KeepLogin { get; }

    /// <summary>
    /// The login domain, per default specific to Windows App
    /// </summary>
    public string LoginDomain { get; }
  }
}
