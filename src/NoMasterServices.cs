using System;
using System.Diagnostics;

namespace GalveVio
{

    /// <summary>
    /// Плюс шлет в мастер сообщения
    /// из тасков. NoMaster режим.
    /// </summary>
    public class NoMasterServices : IMasterServices
    {
        public NoMasterServices()
        {
        }

        public bool ShouldRun { get; private set; } = true;

        public void WriteRawOutput(string text)
        {
            Trace.WriteLine(text);
            Console.WriteLine(text);
        }

        public void RequestShutdown()
        {
            ShouldRun = false;
        }
    }
}
