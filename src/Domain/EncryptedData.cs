/*
 * Immutable holder for an encryption key, an IV and the cipher data, each stored as given.
 */
namespace GalveVio.Domain
{
    public class EncryptedData
    {
        public EncryptedData(byte[] key, byte[] iV, byte[] data)
        {
            Key = key;
            IV = iV;
            Data = data;
        }

        public byte[] Key { get; }
        public byte[] IV { get; }
        public byte[] Data { get; }
    }
}
