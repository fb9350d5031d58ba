/*
 * Looks up a worker's config by its app code and hash.
 */
namespace GalveVio
{
    public interface ISecuredAppConfigRepository
    {
        ISecuredAppConfig GetConfig(string appCode, string hash);
    }
}
