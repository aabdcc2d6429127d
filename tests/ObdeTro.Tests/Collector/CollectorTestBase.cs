using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Principal;
using Newtonsoft.Json;
using ObdeTro.Core.Entity;
using ObdeTro.Core.Utils;

namespace ObdeTro.Tests.Collector
{
    /// <summary>
    /// The collector's tests: the stand-in and slapd on 127.0.0.1; the files the collector writes
    /// (aee/, Evope.log, the last-sync file) removed before and after each test.
    /// </summary>
    public abstract class CollectorTestBase : IDisposable
    {
        /// <summary>
        /// Upper-cased because the collector sends the login that way; the job tests compare the
        /// lookup's login with this value.
        /// </summary>
        protected static readonly string Login = WindowsIdentity.GetCurrent().Name.ToUpper();
        protected static readonly string SyncFile = DiretoryController.GetUserDirectory() + "EvpLstSnc.pt";

        protected readonly BackendFixture fixture;

        protected CollectorTestBase(BackendFixture fixture)
        {
            this.fixture = fixture;
            fixture.Backend.Clear();
            // Run before each test too, so files left by an earlier run cannot feed the saved
            // copies.
            Clean();
        }

        public void Dispose()
        {
            Clean();
        }

        private static void Clean()
        {
            // Directory.Delete throws on a missing folder, while File.Delete does not, so only the
            // folder needs the check.
            if (Directory.Exists("aee"))
                Directory.Delete("aee", true);
            File.Delete("Evope.log");
            File.Delete(SyncFile);
        }

        /// <summary>The logged-on user's employee, active, with a journey, name and e-mail, stored in the stand-in.</summary>
        protected ActivityEmployeeEntity SeedEmployee(Action<ActivityEmployeeEntity> change = null)
        {
            // ID 1, client 10 and project 20 match the row SeedConfig adds, so the configuration
            // lookup finds it.
            var employee = new ActivityEmployeeEntity { ActivityEmployeeID = 1, Login = Login, StatusID = 1, Name = "Joana", Email = "joana@obdetro.local" };
            employee.ExtendedColumn.ClientID = 10;
            employee.ExtendedColumn.ProjectID = 20;
            employee.ExtendedColumn.ClientStatusID = 1;
            employee.ExtendedColumn.ClientEmployeeStatusID = 1;
            // With a journey the seeded ControlAplication is kept; without one the collector uses
            // DataNotsend.
            employee.ExtendedColumn.Journey = new JourneyEntity { StartTime = TimeSpan.FromHours(8), EndTime = TimeSpan.FromHours(17) };
            change?.Invoke(employee);
            fixture.Backend.Seed("activityemployee", employee);
            return employee;
        }

        protected void SeedConfig()
        {
            fixture.Backend.Seed("clientactivityconfig", new ClientActivityConfigEntity { ClientID = 10, ProjectID = 20, ActivityEmployeeID = 1, MonitorControl = ClientActivityConfigEntity.MonitorType.ControlAplication });
        }

        /// <summary>The employees sent to the monitoring service's operation, in order.</summary>
        protected List<ActivityEmployeeEntity> Sent(string operation)
        {
            string prefix = "WCF MonitoringService." + operation + " ";
            // Received is copied first, so the filter runs over a fixed list. The text after the
            // prefix is the JSON of the employee sent.
            return fixture.Backend.Received.ToList().Where(r => r.StartsWith(prefix))
                .Select(r => JsonConvert.DeserializeObject<ActivityEmployeeEntity>(r.Substring(prefix.Length))).ToList();
        }

        /// <summary>The identification data uploaded through UpdateData.</summary>
        protected List<ActivityEmployeeDataEntity> Uploaded()
        {
            // Every identification sent through UpdateData, flattened in send order.
            return Sent("UpdateData").SelectMany(e => e.ExtendedColumn.ActivityEmployeeDataList).ToList();
        }
    }
}
