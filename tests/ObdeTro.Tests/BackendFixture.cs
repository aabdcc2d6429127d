/*
 * Starts the back end on the ports of the App.config URLs for the management, REST and Python
 * services and shares it, through the "Backend" collection, with every test class of that
 * collection. Stop and Start let one test take it down and bring it back on the same ports.
 */
using System;
using System.Configuration;
using Xunit;

namespace ObdeTro.Tests
{
    /// <summary>
    /// The back end's stand-in (stubs/ObdeTro.Backend) on the ports of the tests' App.config.
    /// </summary>
    public class BackendFixture : IDisposable
    {
        public ObdeTro.Backend.Backend Backend { get; private set; }

        public BackendFixture()
        {
            Start();
        }

        public void Start()
        {
            Backend = new ObdeTro.Backend.Backend(Port("ManagementService"), Port("RestService"), Port("PythonService"));
        }

        private static int Port(string setting)
        {
            return new Uri(ConfigurationManager.AppSettings[setting]).Port;
        }

        public void Stop()
        {
            Backend.Dispose();
        }

        public void Dispose()
        {
            Stop();
        }
    }

    [CollectionDefinition("Backend")]
    public class BackendCollection : ICollectionFixture<BackendFixture>
    {
    }
}
