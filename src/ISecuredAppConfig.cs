/*
 * Exposes a config's XML as plaintext, after any decryption.
 */
namespace GalveVio
{
    public interface ISecuredAppConfig
    {
        string PlainConfig { get; }
    }
}
