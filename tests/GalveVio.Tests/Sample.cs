/*
 * Finds the stubs directory by walking up from the test assembly's folder, and builds the endpoint
 * certificate from the base64 text in its EndPointData.xml.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;

namespace GalveVio.Tests
{
    /// <summary>
    /// The sample data in stubs/, which the README's start uses too.
    /// </summary>
    public static class Sample
    {
        public static string Directory
        {
            get
            {
                var directory = new FileInfo(typeof(Sample).Assembly.Location).Directory;
                // Moves up one parent per pass until a directory holds stubs.
                while (!System.IO.Directory.Exists(Path.Combine(directory.FullName, "stubs")))
                    directory = directory.Parent;
                return Path.Combine(directory.FullName, "stubs");
            }
        }

        /// <summary>
        /// A new certificate object is built on every read.
        /// </summary>
        public static X509Certificate2 Certificate => new X509Certificate2(Convert.FromBase64String(
            XElement.Load(Path.Combine(Directory, "EndPointData.xml")).Element("EndPointPrivateCertificate").Value));
    }
}
