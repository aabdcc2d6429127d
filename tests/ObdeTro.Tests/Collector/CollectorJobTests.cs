/*
 * Runs BaseDataControl the way the collector's startup does. GetInfo fetches the employee by
 * login, fills gaps from the directory, uploads this machine's identification, sends UpdateData
 * and saves local copies of the employee and the configuration. Other tests stop the backend so
 * the saved copies are used, then restart it and call UpdateInfo to go back online. The last tests
 * check the heartbeat written to the last-sync file and the log written by Program.StartUpdate.
 */
using System;
using System.IO;
using System.Linq;
using ObdeTro.Core.Entity;
using ObdeTro.Core.Entity.Utils;
using ObdeTro.Core.Utils;
using ObdeTro.Monitor;
using ObdeTro.Monitor.Utilities;
using Xunit;

namespace ObdeTro.Tests.Collector
{
    /// <summary>The collector's jobs, through BaseDataControl as Program runs it.</summary>
    [Collection("Backend")]
    public class CollectorJobTests : CollectorTestBase, IClassFixture<DirectoryFixture>
    {
        public CollectorJobTests(BackendFixture fixture) : base(fixture) { }

        [Fact]
        public void StartFetchesTheEmployeeUploadsTheMachineAndSavesTheOfflineCopy()
        {
            SeedEmployee();
            SeedConfig();

            var data = new BaseDataControl();
            data.GetInfo();

            // The employee comes from the service, so it is online with the seeded ID 1.
            Assert.Equal(1, data.Employee.ActivityEmployeeID);
            Assert.False(data.Employee.OffLine);
            // The first lookup is sent with the base class's Login.
            Assert.Equal(Login, Sent("ActivityEmployeeGetByLogin")[0].Login);
            // Exactly one identification is uploaded: type 5 with this machine's name.
            ActivityEmployeeDataEntity machine = Assert.Single(Uploaded());
            Assert.Equal(5, machine.IdentificationTypeID);
            Assert.Equal(Environment.MachineName, machine.IdentificationNumber);
            Assert.Equal(1, Assert.Single(Sent("UpdateData")).ActivityEmployeeID);
            // An offline copy of the employee is saved by the same GetInfo call.
            Assert.Equal(1, ActivityEmployeeEntity.Load(null).ActivityEmployeeID);
        }

        [Fact]
        public void DomainDataFillsTheMissingEmailAndTheClientsADFields()
        {
            SeedEmployee(e =>
            {
                // Name and Email are cleared, so the directory must supply them, and the last
                // lookup sent is expected to carry the filled values.
                e.Name = null;
                e.Email = null;
                // The three AD fields map to identification types 7, 8 and 9 in order, since each
                // type is 7 plus the field's index.
                e.ExtendedColumn.ClientADFields = new[] { "employeeNumber", "departmentNumber", "telephoneNumber" }
                    .Select((field, i) => new ClientADFieldEntity { ADField = field, IdentificationTypeID = 7 + i }).ToList();
                // Type 8 already has a value here; only types 7 and 5 are expected in the upload,
                // in that order.
                e.ExtendedColumn.ActivityEmployeeDataList = new[] { new ActivityEmployeeDataEntity { IdentificationTypeID = 8, IdentificationNumber = "Financeiro" } }.ToList();
            });
            SeedConfig();

            new BaseDataControl().GetInfo();

            ActivityEmployeeEntity fromDirectory = Sent("ActivityEmployeeGetByLogin").Last();
            Assert.Equal(new[] { Login, "Joana Silva", "joana.silva@obdetro.local" }, new[] { fromDirectory.Login, fromDirectory.Name, fromDirectory.Email });
            Assert.Equal(new[] { "7 4711", "5 " + Environment.MachineName }, Uploaded().Select(d => d.IdentificationTypeID + " " + d.IdentificationNumber));
        }

        [Theory]
        [InlineData(true, ClientActivityConfigEntity.MonitorType.ControlAplication)]
        [InlineData(false, ClientActivityConfigEntity.MonitorType.DataNotsend)]
        public void ConfigurationIsLoadedAndSavedAndNotSentWithoutJourneyTimes(bool journey, ClientActivityConfigEntity.MonitorType expected)
        {
            // Removing Journey must turn the configuration into DataNotsend, still online, and
            // that value is also what gets saved.
            SeedEmployee(e => { if (!journey) e.ExtendedColumn.Journey = null; });
            SeedConfig();

            var data = new BaseDataControl();
            data.GetInfo();

            Assert.Equal(expected, data.Config.MonitorControl);
            Assert.False(data.Config.OffLine);
            Assert.Equal(expected, ClientActivityConfigEntity.Load().MonitorControl);
        }

        [Fact]
        public void OfflineUsesTheSavedCopiesUntilTheServiceAnswersAgain()
        {
            SeedEmployee();
            SeedConfig();
            // A first online run saves the copies that are used once the backend stops.
            new BaseDataControl().GetInfo();

            BaseDataControl data;
            fixture.Stop();
            try
            {
                data = new BaseDataControl();
                data.GetInfo();
            }
            finally
            {
                fixture.Start();
            }

            Assert.True(data.Employee.OffLine);
            Assert.Equal(1, data.Employee.ActivityEmployeeID);
            Assert.True(data.Config.OffLine);
            // The saved configuration from SeedConfig is ControlAplication.
            Assert.Equal(ClientActivityConfigEntity.MonitorType.ControlAplication, data.Config.MonitorControl);

            SeedEmployee();
            SeedConfig();
            // UpdateInfo is called twice, and only after the second call are the employee and the
            // configuration expected online; the state after the first call is not checked.
            data.UpdateInfo(this);
            data.UpdateInfo(this);

            Assert.False(data.Employee.OffLine);
            Assert.False(data.Config.OffLine);
        }

        [Fact]
        public void HeartbeatWritesTheLastSyncFileAtMostEveryFiveMinutes()
        {
            var data = new BaseDataControl();
            // A new instance has synced neither activity nor monitor yet.
            Assert.False(data.IsSyncActivity());
            Assert.False(data.IsSyncMonitorAlive());

            data.SyncMonitor();
            // The sync file may appear only after a delay, so this polls up to 100 times at 50 ms,
            // about 5 seconds.
            for (int i = 0; i < 100 && !File.Exists(SyncFile); i++)
                System.Threading.Thread.Sleep(50);
            data.SyncActivity();
            // The file was just written, so WriteSync leaves the monitor time in it and does not
            // yet write the activity time.
            data.WriteSync();
            Assert.Equal(SerializeController.SerializeObject(data.LastSyncMonitor), File.ReadAllText(SyncFile));

            // Backdating the file by six minutes, past the five-minute limit, lets WriteSync write
            // again, now with the activity time.
            File.SetLastWriteTime(SyncFile, DateTime.Now.AddMinutes(-6));
            data.WriteSync();
            Assert.Equal(SerializeController.SerializeObject(data.LastSyncActivity), File.ReadAllText(SyncFile));

            Assert.True(data.IsSyncActivity());
            // Activity three hours old is out of sync, and a monitor four hours old is not alive
            // while 2.5 hours old is, so the monitor limit lies between 2.5 and 4 hours.
            data.LastSyncActivity = DateTime.Now.AddHours(-3);
            data.LastSyncMonitor = DateTime.Now.AddHours(-4);
            Assert.False(data.IsSyncActivity());
            Assert.False(data.IsSyncMonitorAlive());
            data.LastSyncMonitor = DateTime.Now.AddHours(-2.5);
            Assert.True(data.IsSyncMonitorAlive());
        }

        [Fact]
        public void StartUpdateLogsTheAvailableUpdates()
        {
            // One available update is seeded for StartUpdate to find.
            fixture.Backend.Seed("updateinfo", new UpdateInfo { Resource = "Evope.Collector", Url = "http://127.0.0.1/evope.zip", IsAvailable = true });

            Program.StartUpdate();

            Assert.Contains(fixture.Backend.Received, r => r.StartsWith("WCF UpdateService.GetAllUpdateInfo"));
            // The log is read from the current working directory and must name the resource and
            // its URL.
            string log = File.ReadAllText("Evope.log");
            Assert.Contains("Update: Evope.Collector", log);
            Assert.Contains("http://127.0.0.1/evope.zip", log);
        }
    }
}
