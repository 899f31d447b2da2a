/*
 * Accepts a server certificate only if it is within its validity period now and its public key
 * matches one of the keys given at construction, byte for byte. The keys are copied at
 * construction, so later changes to the caller's arrays have no effect. The current time comes
 * from the injected time source.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace Library.Security
{
    public sealed class CertificatePinner : ICertificatePinner
    {
        private readonly ITimeSource timeSource;
        private readonly byte[][] publicKeys;

        public CertificatePinner(ITimeSource timeSource, params byte[][] publicKeys)
        {
            this.timeSource = timeSource ?? throw new ArgumentNullException(nameof(timeSource));
            var keys = publicKeys ?? throw new ArgumentNullException(nameof(publicKeys));
            this.publicKeys = keys.Select(x => (byte[]) x.Clone()).ToArray();
        }

        private bool VerifyValidity(X509Certificate certificate)
        {
            (DateTime notBefore, DateTime notAfter) = (certificate as X509Certificate2) switch
            {
                { } certificate2 => (certificate2.NotBefore, certificate2.NotAfter),
                _ => (DateTime.Parse(certificate.GetEffectiveDateString()), DateTime.Parse(certificate.GetExpirationDateString()))
            };
            var now = timeSource.Now.ToUniversalTime();
            // Both bounds are inclusive, and all three times are compared in UTC.
            return notBefore.ToUniversalTime() <= now && now <= notAfter.ToUniversalTime();
        }

        public bool IsValidPinnedCertificate(X509Certificate certificate)
        {
            if (certificate is null) return false;

            var validity = VerifyValidity(certificate);
            if (!validity) return false;

            var certificatePublicKey = certificate.GetPublicKey();

            return publicKeys.Any(trustedPublicKey => trustedPublicKey.SequenceEqual(certificatePublicKey));
        }
    }
}
