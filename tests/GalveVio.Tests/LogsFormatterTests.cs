/*
 * Checks that LogsFormatter turns text into one XML entry whose escaped content parses back to the
 * original text and carries the app code.
 */
using System.Xml.Linq;
using CommonAll.Domain;
using Xunit;

namespace GalveVio.Tests
{
    public class LogsFormatterTests
    {
        [Fact]
        public void EscapesTextIntoOneEntry()
        {
            var text = "a < b & \"c\" > d";

            var xml = new LogsFormatter("worker", "sample").ToXml(text, _ => { });

            // Element text escapes <, & and > but leaves double quotes as they are.
            Assert.Contains(">a &lt; b &amp; \"c\" &gt; d</entry>", xml);
            var entry = XElement.Parse(xml);
            Assert.Equal(text, entry.Value);
            Assert.Equal("sample", (string)entry.Attribute("appcode"));
        }
    }
}
