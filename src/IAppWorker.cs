/*
 * The single entry point a worker exposes for its whole run.
 */
namespace GalveVio
{
    public interface IAppWorker
    {
        void Run();
    }
}
