/*
 * Wraps a log text in a single-line XML "entry" element that carries this process's ID, the app
 * code and the local time to the millisecond.
 */
using System;
using System.Diagnostics;
using System.Xml.Linq;

namespace CommonAll.Domain
{
    public class LogsFormatter : IDisposable
    {
        private readonly string _pid;
        private readonly string _appCode;

        public LogsFormatter(string prefix, string processCode)
        {
            _appCode = processCode;
            // The process ID is read once here and reused for every entry.
            _pid = Process.GetCurrentProcess().Id.ToString();
        }

        public string ToXml(string text, Action<string> onLogFileChange)
        {
            // XElement escapes the text, so "a<b" becomes "a&lt;b" in the output.
            var formatted = new XElement("entry",
                new XAttribute("pid", _pid),
                new XAttribute("appcode", _appCode),
                new XAttribute("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")),
                text);

            return formatted.ToString(SaveOptions.DisableFormatting);
        }

        public void Dispose()
        {
        }
    }
}
