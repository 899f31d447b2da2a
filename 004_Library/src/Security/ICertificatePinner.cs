/*
 * Decides whether an X.509 certificate passes the pinning check.
 */
using System.Security.Cryptography.X509Certificates;

namespace Library.Security
{
    public interface ICertificatePinner
    {
        bool IsValidPinnedCertificate(X509Certificate certificate);
    }
}
