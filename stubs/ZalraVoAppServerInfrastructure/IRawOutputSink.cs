// Stands for the app server infrastructure's sink of the master's raw output.
namespace ZalraVoAppServerInfrastructure
{
    public interface IRawOutputSink
    {
        void NotifyOutput(string text);
    }
}
