/*
 * Immutable account data of a user. A user counts as logged in only when its token holds
 * non-whitespace text, so None, whose token is null, is never logged in.
 */
namespace Domain.Account
{
    /// <summary>
    /// The signed-in user; None stands for nobody.
    /// </summary>
    public class User
    {
        public static readonly User None = new User(null, 0, null, null);

        public User(string eMail, int id, string name, string token)
        {
            EMail = eMail;
            Id = id;
            Name = name;
            Token = token;
        }

        public string EMail { get; }
        public int Id { get; }
        public string Name { get; }
        public string Token { get; }

        public bool IsLoggedIn => !string.IsNullOrWhiteSpace(Token);
    }
}
