/*
 * Tests the branches in BaseDataControl.GetInfo that decide the employee and the monitoring
 * configuration. These cases are no employee found, the backend stopped, a service with no
 * configuration, and an employee already complete for this machine. It also checks
 * NativeMethods.GetDomainInfo against the directory provided by DirectoryFixture. The tests write
 * local copies with Save and check them with Load, and they read what was sent to the backend
 * through Sent.
 */
using System;
using System.Collections.Generic;
using ObdeTro.Core.Entity;
using ObdeTro.Monitor;
using ObdeTro.Monitor.Utilities;
using Xunit;
using MonitorType = ObdeTro.Core.Entity.ClientActivityConfigEntity.MonitorType;

namespace ObdeTro.Tests.Collector
{
    /// <summary>The branches the collector's jobs rest on.</summary>
    [Collection("Backend")]
    public class CollectorBranchTests : CollectorTestBase, IClassFixture<DirectoryFixture>
    {
        /// <summary>
        /// Passes the shared backend fixture on to CollectorTestBase.
        /// </summary>
        public CollectorBranchTests(BackendFixture fixture) : base(fixture) { }

        [Fact]
        public void WithoutEmployeeTheConfigurationIsTheSavedCopyElseTheDefault()
        {
            var data = new BaseDataControl();
            // Nothing is seeded, so the service returns no employee.
            data.GetInfo();

            Assert.Null(data.Employee);
            Assert.Empty(Sent("UpdateData"));
            // Load(null) returning null shows that no local employee copy was saved.
            Assert.Null(ActivityEmployeeEntity.Load(null));
            // With neither a saved configuration nor an employee, the default is DataNotsend and
            // offline.
            Assert.Equal(MonitorType.DataNotsend, data.Config.MonitorControl);
            Assert.True(data.Config.OffLine);

            // A configuration saved with only ClientID is used next time, even though there is
            // still no employee.
            new ClientActivityConfigEntity { ClientID = 10, MonitorControl = MonitorType.ControlDepartment }.Save();
            data = new BaseDataControl();
            data.GetInfo();

            Assert.Equal(MonitorType.ControlDepartment, data.Config.MonitorControl);
        }

        [Fact]
        public void OfflineWithoutSavedCopiesKeepsTheLoginAndTheDefaultConfiguration()
        {
            var data = new BaseDataControl();
            // Stopping the backend makes GetInfo run offline; finally restarts it so later tests
            // in the collection still get a backend even if GetInfo throws.
            fixture.Stop();
            try
            {
                data.GetInfo();
            }
            finally
            {
                fixture.Start();
            }

            Assert.True(data.Employee.OffLine);
            Assert.Equal(Login, data.Employee.Login);
            // Without a saved employee copy only the login is kept, and the ID stays 0.
            Assert.Equal(0, data.Employee.ActivityEmployeeID);
            Assert.True(data.Config.OffLine);
            Assert.Equal(MonitorType.DataNotsend, data.Config.MonitorControl);
        }

        [Fact]
        public void ServiceWithoutConfigurationGivesTheSavedCopyOffline()
        {
            SeedEmployee();
            // No SeedConfig here, so the service has no configuration and GetInfo must fall back
            // to this saved copy, marked offline.
            new ClientActivityConfigEntity { ClientID = 10, ProjectID = 20, ActivityEmployeeID = 1, MonitorControl = MonitorType.ControlDepartment }.Save();

            var data = new BaseDataControl();
            data.GetInfo();

            Assert.True(data.Config.OffLine);
            Assert.Equal(MonitorType.ControlDepartment, data.Config.MonitorControl);
        }

        [Fact]
        public void CompleteEmployeeOnThisMachineSendsNothingMore()
        {
            // The employee already holds type 5 with this machine's name, so GetInfo fetches it
            // once and sends no UpdateData.
            SeedEmployee(e => e.ExtendedColumn.ActivityEmployeeDataList = new List<ActivityEmployeeDataEntity> { new ActivityEmployeeDataEntity { IdentificationTypeID = 5, IdentificationNumber = Environment.MachineName } });
            SeedConfig();

            new BaseDataControl().GetInfo();

            Assert.Single(Sent("ActivityEmployeeGetByLogin"));
            Assert.Empty(Sent("UpdateData"));
        }

        [Fact]
        public void DirectorySearchesTheUserPartOfTheLoginAndKeepsAnUnknownUser()
        {
            // The domain part before the backslash is not expected to matter; the user part alone
            // finds the directory entry.
            ActivityEmployeeEntity known = NativeMethods.GetDomainInfo(new ActivityEmployeeEntity { Login = @"DOMINIO\" + Login });
            var unknown = new ActivityEmployeeEntity { Login = @"DOMINIO\NINGUEM", Name = "Fulano" };

            Assert.Equal("joana.silva@obdetro.local", known.Email);
            // An unknown login returns the same instance with Name unchanged and Email left null.
            Assert.Same(unknown, NativeMethods.GetDomainInfo(unknown));
            Assert.Equal("Fulano", unknown.Name);
            Assert.Null(unknown.Email);
        }
    }
}
