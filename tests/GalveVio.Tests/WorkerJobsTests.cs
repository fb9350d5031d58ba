/*
 * Runs the worker's Program.Main end to end on the sample data, reading its output from the
 * console or a RecordingMaster, and checks the launcher's start message. The constructor sets the
 * working directory to stubs, clears Program.CustomMasterServices and redirects Console.Out;
 * Dispose restores the console and clears the master again, so these static settings do not carry
 * over between tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using GalveVio.ApplicationService;
using Xunit;
using ZalraVoAppServerInfrastructure;

namespace GalveVio.Tests
{
    /// <summary>
    /// The worker's jobs, run as the master or a person starts them, from stubs/ as the working
    /// directory.
    /// </summary>
    public class WorkerJobsTests : IDisposable
    {
        /// <summary>
        /// Expected texts of the sample runtime's steps, reported after the configuration.
        /// </summary>
        private static readonly string[] SampleSteps =
            { "Step 1: read the input", "Step 2: transform it", "Step 3: write the result" };

        private readonly TextWriter _console = Console.Out;
        private readonly StringWriter _output = new StringWriter();

        public WorkerJobsTests()
        {
            // Relative paths in these tests resolve against stubs.
            Environment.CurrentDirectory = Sample.Directory;
            Program.CustomMasterServices = null;
            Console.SetOut(_output);
        }

        public void Dispose()
        {
            Console.SetOut(_console);
            Program.CustomMasterServices = null;
        }

        [Fact]
        public void RunsTaskFromFilesWithoutMaster()
        {
            Program.Main(new[] { "sample", "files", Path.GetFullPath("store/sample/runtime-v1.xml"),
                Path.GetFullPath("store/sample/config-plain.xml"), "nomaster" });

            // The console holds a run of entry elements with no single root, so they are wrapped
            // in one before parsing.
            var entries = XElement.Parse($"<output>{_output}</output>").Elements("entry").ToList();
            Assert.Equal(new[] { "<Config><Target>sample</Target><Mode>plain</Mode></Config>" }.Concat(SampleSteps),
                entries.Select(entry => entry.Value));
            Assert.All(entries, entry => Assert.Equal("sample", (string)entry.Attribute("appcode")));
        }

        [Fact]
        public void RunsTaskByHashForMasterWithDecryptedConfiguration()
        {
            Program.Main(new[] { "sample", "byhash", "runtime-v1", "config-v1" });

            var entries = XElement.Parse($"<output>{_output}</output>").Elements("entry");
            Assert.Equal(new[] { "<Config><Target>sample</Target><Mode>secured</Mode></Config>" }.Concat(SampleSteps),
                entries.Select(entry => entry.Value));
        }

        [Fact]
        public void StopsWhenMasterSaysSo()
        {
            // The configuration and two steps come before the sample's Wait.
            var master = new RecordingMaster(stopAfter: 3);
            // With stopAfter 3, ShouldRun turns false once the configuration and two steps are
            // recorded.
            Program.CustomMasterServices = master;

            Program.Main(new[] { "sample", "stopped", "runtime-v1", "config-plain" });

            // Exactly three texts means nothing more was written once ShouldRun turned false.
            Assert.Equal(3, master.Texts.Count);
        }

        [Fact]
        public void ReportsFailingTaskToMaster()
        {
            var runtimePath = Path.GetTempFileName();
            // A runtime that is not XML makes the task fail with an XmlException.
            System.IO.File.WriteAllText(runtimePath, "not xml");
            var master = new RecordingMaster();
            Program.CustomMasterServices = master;

            Program.Main(new[] { "sample", "failing", runtimePath, Path.GetFullPath("store/sample/config-plain.xml") });

            // The last text sent to the master is an XML entry whose value holds the exception
            // text.
            Assert.Contains("System.Xml.XmlException", XElement.Parse(master.Texts.Last()).Value);
        }

        [Fact]
        public void LaunchesWorkerProcess()
        {
            var sink = new RecordingSink();

            new AppWorkerLauncherApplicationService(sink).Launch("launched", "sample", "runtime-v1", "config-plain");

            // The arguments come out in worker order: Launch("launched", "sample", …) prints
            // sample launched, followed by the process ID.
            Assert.Matches(new Regex(@"^Starting worker: '.*GalveVio\.exe' sample launched runtime-v1 config-plain done - ID:\d+"),
                sink.Texts.Single());
        }
    }
}
