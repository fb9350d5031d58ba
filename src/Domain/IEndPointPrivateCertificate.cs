/*
 * Abstraction over the certificate whose private key SecuredAppConfig uses for decryption.
 */
using System.Security.Cryptography.X509Certificates;

namespace GalveVio.Domain
{
    public interface IEndPointPrivateCertificate
    {
        X509Certificate2 Value { get; }
    }
}
