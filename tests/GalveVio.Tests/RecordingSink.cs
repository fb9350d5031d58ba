/*
 * Keeps each text the launcher reports, in order, for a test to inspect.
 */
using System.Collections.Generic;
using ZalraVoAppServerInfrastructure;

namespace GalveVio.Tests
{
    public class RecordingSink : IRawOutputSink
    {
        public List<string> Texts { get; } = new List<string>();

        public void NotifyOutput(string text) => Texts.Add(text);
    }
}
