/*
 * Decrypts AES-CBC cipher text with the given key and IV and reads the plaintext back as a string.
 * The key length of 16, 24 or 32 bytes picks the AES key size, and the IV must be 16 bytes to
 * match the 128-bit block.
 */
using System.IO;
using System.Security.Cryptography;

namespace GalveVio.Domain
{
    public class AesDecrypter
    {
        public string Decrypt(byte[] cipherText, byte[] Key, byte[] IV)
        {
            using (AesManaged aesManaged = new AesManaged
            {
                BlockSize = 128,
                Mode = CipherMode.CBC
            })
            using (ICryptoTransform decryptor = aesManaged.CreateDecryptor(Key, IV))
            using (MemoryStream memoryStream = new MemoryStream(cipherText))
            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
            using (StreamReader streamReader = new StreamReader(cryptoStream))
                return streamReader.ReadToEnd();
        }
    }
}
