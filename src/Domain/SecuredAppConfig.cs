/*
 * Produces a worker's plaintext config from its config XML. When the XML holds
 * Authorities/Authority/SecuredKey, that base64 key is first decrypted with the certificate's RSA
 * private key. The result then AES-decrypts the base64 Body/Value, using the base64
 * Body/InitialData as the IV. Without that element, the XML itself is taken as the plain config.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;

namespace GalveVio.Domain
{
    public class SecuredAppConfig : ISecuredAppConfig
    {
        public SecuredAppConfig(XElement xSecuredAppConfig, IEndPointPrivateCertificate endPointPrivateCertificate)
            : this(xSecuredAppConfig, endPointPrivateCertificate.Value)
        { }

        public SecuredAppConfig(XElement xSecuredAppConfig, X509Certificate2 endPointPrivateCertificate)
        {
            byte[] unpack(string base64) => Convert.FromBase64String(base64);

            // The null-conditional steps make a missing element at any level yield null instead of
            // throwing.
            var xAuthorityKey = xSecuredAppConfig?
                .Element("Authorities")?
                .Element("Authority")?
                .Element("SecuredKey");

            if (xAuthorityKey == null)
            {
                // An unencrypted config keeps its XML text, root element included.
                PlainConfig = xSecuredAppConfig.ToString();
                return;
            }

            byte[] encryptedKey = unpack(xAuthorityKey.Value);
            // Passing false selects PKCS#1 v1.5 padding instead of OAEP, and the cast requires the
            // private key to be an RSACryptoServiceProvider.
            byte[] key = ((RSACryptoServiceProvider)endPointPrivateCertificate.PrivateKey).Decrypt(encryptedKey, false);

            XElement xBody = xSecuredAppConfig.Element("Body");

            byte[] cipherText = unpack(xBody.Element("Value").Value);
            byte[] iv = unpack(xBody.Element("InitialData").Value);

            var decrypter = new AesDecrypter();
            PlainConfig = decrypter.Decrypt(cipherText, key, iv);
        }

        public string PlainConfig { get; }
    }
}
