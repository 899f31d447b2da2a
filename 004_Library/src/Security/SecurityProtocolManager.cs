/*
 * Sets process-wide TLS options through ServicePointManager. One call allows TLS 1.0, 1.1 and 1.2.
 * Another installs a certificate validation callback that passes the key check to the pinner. Both
 * affect later connections that rely on ServicePointManager.
 */
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Library.Security
{
    public sealed class SecurityProtocolManager
    {
        private readonly ICertificatePinner certificatePinner;

        public SecurityProtocolManager(ICertificatePinner certificatePinner)
        {
            this.certificatePinner = certificatePinner;
        }

        public static SecurityProtocolManager Create(params byte[][] publicKeys)
        {
            return new SecurityProtocolManager(new CertificatePinner(new TimeSource(), publicKeys));
        }

        public void InitializeSecurityProtocol()
        {
            try
            {
                // A platform that rejects this combination throws NotSupportedException, and the
                // setting stays unchanged.
                System.Net.ServicePointManager.SecurityProtocol =
                    SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            }
            catch (System.NotSupportedException)
            {
            }
        }

        public void EnableCertificatePinning()
        {
            ServicePointManager.ServerCertificateValidationCallback = ValidateCertificate;
        }

        private bool ValidateCertificate(
            object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Chain errors or a missing certificate reject the connection. A host name mismatch
            // alone still goes on to the pin check, so acceptance then depends only on the key
            // match.
            return ((sslPolicyErrors is SslPolicyErrors.None) ||
                sslPolicyErrors == SslPolicyErrors.RemoteCertificateNameMismatch) &&
                certificatePinner.IsValidPinnedCertificate(certificate);
        }
    }
}
