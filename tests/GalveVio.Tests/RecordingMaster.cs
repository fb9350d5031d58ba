using System.Collections.Generic;

namespace GalveVio.Tests
{
    /// <summary>
    /// A master that keeps what it is sent, and says stop once it holds a given number of texts.
    /// </summary>
    public class RecordingMaster : IMasterServices
    {
        private readonly int _stopAfter;

        public RecordingMaster(int stopAfter = int.MaxValue)
        {
            _stopAfter = stopAfter;
        }

        public List<string> Texts { get; } = new List<string>();

        public bool ShouldRun => Texts.Count < _stopAfter;

        public void WriteRawOutput(string text) => Texts.Add(text);
    }
}
