/*
 * Holds the e-mail and the password from the login form, with the password kept in a SecureString.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace Service.Contracts.Data
{
    /// <summary>
    /// E-mail and password as the login form hands them over.
    /// </summary>
    public class UserLogin
    {
        private readonly SecureString password;

        public UserLogin(string eMail, SecureString password)
        {
            EMail = eMail;
            this.password = password;
        }

        public string EMail { get; }

        /// <summary>
        /// Copies the password into unmanaged memory and builds a managed string from it; the
        /// finally block zeroes and frees that buffer even if the conversion throws. A null
        /// password yields an empty string.
        /// </summary>
        public string SecureStringToString()
        {
            if (password == null)
            {
                return string.Empty;
            }

            var pointer = Marshal.SecureStringToGlobalAllocUnicode(password);
            try
            {
                return Marshal.PtrToStringUni(pointer);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(pointer);
            }
        }
    }
}
