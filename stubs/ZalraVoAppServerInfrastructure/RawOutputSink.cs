// Stand-in for the master's raw output sink: prints each text as one line on standard output.
using System;

namespace ZalraVoAppServerInfrastructure
{
    public class RawOutputSink : IRawOutputSink
    {
        public void NotifyOutput(string text) => Console.WriteLine(text);
    }
}
