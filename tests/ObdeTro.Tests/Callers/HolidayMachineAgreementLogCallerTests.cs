/*
 * Exercises ManagementServiceCaller against the shared fake backend from BackendFixture for
 * holidays, machines, machine IPs, employee agreements and logs. Each test starts from a cleared
 * backend. It then either inserts through the caller or seeds rows straight into a named backend
 * collection. Finally it reads back and checks the returned entities and, where it matters, the
 * Received log, whose entries begin with the transport (REST or WCF) and then the route or
 * operation.
 */
using System;
using System.Linq;
using ObdeTro.Core.Caller;
using ObdeTro.Core.Entity;
using Xunit;

namespace ObdeTro.Tests.Callers
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel and share the same fixture, so the Clear
    /// in the constructor is what keeps them apart.
    /// </summary>
    [Collection("Backend")]
    public class HolidayMachineAgreementLogCallerTests
    {
        private readonly BackendFixture fixture;
        private readonly ManagementServiceCaller caller = new ManagementServiceCaller();

        public HolidayMachineAgreementLogCallerTests(BackendFixture fixture)
        {
            this.fixture = fixture;
            // xUnit builds a new instance for every test, so this runs before each one; the
            // asserts that expect the first insert to get ID 1 depend on it.
            fixture.Backend.Clear();
        }

        [Fact]
        public void HolidaysAreInsertedUpdatedAndRead()
        {
            var christmas = new HolidayEntity { Name = "Natal", Day = new DateTime(2024, 12, 25), IsYearly = true };
            christmas.Clients.Add(new HolidayEntity.ClientHoliday { ClientID = 3 });
            // The first holiday after Clear is expected to get ID 1, the number GetByID uses
            // below.
            Assert.Equal(1, caller.HolidayInsert(christmas).Value.HolidayID);
            // This holiday is not yearly, so the IsYearly filter below must leave it out for
            // Single to succeed.
            caller.HolidayInsert(new HolidayEntity { Name = "Carnaval", Formula = "E-47" });
            HolidayEntity read = caller.HolidayGetByID(new HolidayEntity { HolidayID = 1 }).Value;
            read.Description = "Dia de Natal";
            Assert.True(caller.HolidayUpdate(read).Sucess);

            // Only the yearly holiday must come back, carrying the new Description together with
            // the day and client list it was inserted with.
            HolidayEntity yearly = caller.HolidayGetFilteredList(new HolidayEntity { IsYearly = true }).List.Single();
            Assert.Equal(new object[] { "Natal", "Dia de Natal", new DateTime(2024, 12, 25), 3 }, new object[] { yearly.Name, yearly.Description, yearly.Day, yearly.Clients.Single().ClientID });
        }

        [Fact]
        public void MachinesAndMachineIPsAreReadOverRest()
        {
            fixture.Backend.Seed("machine", new MachineEntity());
            fixture.Backend.Seed("machine", new MachineEntity());
            fixture.Backend.Seed("machineip", new MachineIPEntity());

            // The empty filter entity matches both seeded machines in each of the two machine
            // queries.
            Assert.Equal(2, caller.MachineGetVersionInfo(new MachineEntity()).List.Count);
            Assert.Equal(2, caller.MachineGetLastMachine(new MachineEntity()).List.Count);
            Assert.Single(caller.MachineIPGetFilteredList(new MachineIPEntity()).List);
            // Each Received entry is cut to its first three space-separated words, so only
            // transport, verb and route are compared, in call order.
            Assert.Equal(new[] { "REST POST /api/machine/GetVersionInfo", "REST POST /api/machine/GetLastMachine", "REST POST /api/machineip/GetFilteredList" },
                fixture.Backend.Received.Select(r => r.Split(' ').Take(3)).Select(r => string.Join(" ", r)));
        }

        [Fact]
        public void EmployeeAgreementsAreInsertedUpdatedAndRead()
        {
            Assert.Equal(1, caller.EmployeeAgreementInsert(new EmployeeAgreementEntity { Name = "CLT", StatusID = 1 }).Value.EmployeeAgreementID);
            caller.EmployeeAgreementInsert(new EmployeeAgreementEntity { Name = "Cooperado", StatusID = 2 });
            // Only ID and StatusID are set here; the read below still expects Name to be
            // Cooperado.
            Assert.True(caller.EmployeeAgreementUpdate(new EmployeeAgreementEntity { EmployeeAgreementID = 2, StatusID = 1 }).Sucess);

            EmployeeAgreementEntity read = caller.EmployeeAgreementGetByID(new EmployeeAgreementEntity { EmployeeAgreementID = 2 }).Value;
            Assert.Equal(new object[] { "Cooperado", 1 }, new object[] { read.Name, read.StatusID });
            // The full list is expected in ID order, 1 then 2.
            Assert.Equal(new[] { 1, 2 }, caller.EmployeeAgreementGetList().List.Select(a => a.EmployeeAgreementID));
        }

        [Fact]
        public void LogsAreListed()
        {
            for (int i = 0; i < 3; i++)
                fixture.Backend.Seed("log", new LogEntity());

            Assert.Equal(3, caller.LogGetFilteredList(new LogEntity()).List.Count);
            Assert.Equal(3, caller.LogGetFilteredListTop(new LogEntity()).List.Count);
            // Received[1] is this test's second call, the top-list query, expected over WCF rather
            // than REST.
            Assert.StartsWith("WCF ManagementService.LogGetFilteredListTop", fixture.Backend.Received[1]);
        }
    }
}
