/*
 * Starts a private slapd LDAP server for the collector tests and stops it when disposed. The
 * constructor walks up from the test's base directory until it finds the start script. It runs the
 * script through bash with two arguments: the port from the LdapPath setting and a fresh temp
 * directory. A non-zero exit code becomes an exception. Dispose kills the server by the pid the
 * script left in that directory, then deletes the directory.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;

namespace ObdeTro.Tests.Collector
{
    /// <summary>
    /// The Windows domain's stand-in: a private slapd started by stubs/ldap/start-slapd.sh on the
    /// port of the tests' LdapPath setting, stopped (by its pid) and removed afterwards.
    /// </summary>
    public class DirectoryFixture : IDisposable
    {
        /// <summary>
        /// Each instance gets a new GUID, so two servers never share a data directory.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "obdetro-slapd-" + Guid.NewGuid().ToString("N"));

        public DirectoryFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "ldap", "start-slapd.sh")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));

            var start = new ProcessStartInfo("bash", "\"" + Path.Combine(root, "stubs", "ldap", "start-slapd.sh") + "\" " + new Uri(ConfigurationManager.AppSettings["LdapPath"]).Port + " \"" + dir + "\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true
            };
            using (Process script = Process.Start(start))
            {
                // Standard error is read to its end before WaitForExit, so a full error pipe
                // cannot stall the script.
                string error = script.StandardError.ReadToEnd();
                script.WaitForExit();
                if (script.ExitCode != 0)
                    throw new InvalidOperationException("start-slapd.sh failed: " + error);
            }
        }

        public void Dispose()
        {
            using (Process slapd = Process.GetProcessById(int.Parse(File.ReadAllText(Path.Combine(dir, "slapd.pid")).Trim())))
            {
                slapd.Kill();
                slapd.WaitForExit(5000);
            }
            Directory.Delete(dir, true);
        }
    }
}
