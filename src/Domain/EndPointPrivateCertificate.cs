/*
 * Supplies an X509 certificate through IEndPointPrivateCertificate by way of a get-only Value
 * property.
 */
using System.Security.Cryptography.X509Certificates;

namespace GalveVio.Domain
{
    public class EndPointPrivateCertificate : IEndPointPrivateCertificate
    {
        public EndPointPrivateCertificate()
        {
        }

        public X509Certificate2 Value { get; }
    }
}
