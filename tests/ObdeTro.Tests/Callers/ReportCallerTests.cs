/*
 * Verifies report reads through ManagementServiceCaller against rows seeded as anonymous objects
 * into named backend collections. Most collections get one row per client or employee, and only
 * the filtered row is expected back, so each assert also proves that the filter reached the
 * backend. The Filter helper builds the usual filter from a client ID and a fixed one-month range.
 * Link and reference tests then insert, update and read back through the caller.
 */
using System;
using System.Linq;
using ObdeTro.Core.Caller;
using ObdeTro.Core.Entity;
using Xunit;

namespace ObdeTro.Tests.Callers
{
    [Collection("Backend")]
    public class ReportCallerTests
    {
        private readonly BackendFixture fixture;

        public ReportCallerTests(BackendFixture fixture)
        {
            this.fixture = fixture;
            fixture.Backend.Clear();
        }

        /// <summary>
        /// Seeds each row in argument order into the same collection; with no rows it seeds
        /// nothing.
        /// </summary>
        private void Seed(string collection, params object[] rows)
        {
            foreach (object row in rows)
                fixture.Backend.Seed(collection, row);
        }

        /// <summary>Only the client and the dates: SearchDatePart left unset, as a new user leaves it.</summary>
        private static ReportFilterEntity Filter(int clientId)
        {
            return new ReportFilterEntity { ClientID = clientId, DateIni = new DateTime(2026, 11, 1), DateEnd = new DateTime(2026, 11, 30) };
        }

        [Fact]
        public void DashboardChartsAndCsvListsReturnOnlyTheFilteredClientsRows()
        {
            // Rows carry only ClientID for filtering plus the fields the asserts read.
            Seed("reportpiechart", new { ClientID = 1, Description = "Excel", Quantity = 5 }, new { ClientID = 2, Description = "Word", Quantity = 3 });
            Seed("reportsummarycsv", new { ClientID = 1, Grupo = "TI" }, new { ClientID = 2, Grupo = "RH", EmployeeName = "Rui", TotalHoras = 8.5m });
            Seed("reportapp", new { ClientID = 1, CategorizedEntity = new[] { new { Description = "Excel" } } }, new { ClientID = 2, CategorizedEntity = new[] { new { Description = "Word" } } });
            var caller = new ManagementServiceCaller();

            // Assert.Single returns the one element, so the chart for client 1 can be checked
            // next.
            ReportPieChartEntity chart = Assert.Single(caller.ReportAppChartGet(Filter(1)).List);
            Assert.Equal(new object[] { "Excel", 5 }, new object[] { chart.Description, chart.Quantity });
            ReportSummaryCSVEntity csv = Assert.Single(caller.GetReportSummaryCSVList(Filter(2)).List);
            // Only client 2's CSV row has an employee and hours, so a filter that did not reach
            // the backend would fail here.
            Assert.Equal(new object[] { "RH", "Rui", 8.5m }, new object[] { csv.Grupo, csv.EmployeeName, csv.TotalHoras });
            // The nested Single calls require exactly one report row and exactly one categorized
            // entry in it.
            Assert.Equal("Word", Assert.Single(Assert.Single(caller.GetReportApp(Filter(2)).List).CategorizedEntity).Description);
            // Received[2] is this test's third call, GetReportApp, which is expected over REST.
            Assert.StartsWith("REST POST /api/report/GetReportApp", fixture.Backend.Received[2]);
        }

        [Fact]
        public void DetailedProjectAndProgressReportsFilterTheSeededRowsAndTheOverviewListsThem()
        {
            Seed("reportsitedetailed", new { ActivityEmployeeID = 7, Sites = "a.com" }, new { ActivityEmployeeID = 8, Sites = "b.com" });
            Seed("project", new { ClientID = 1, Projeto = "Alpha", TempoTotal = 26.5m }, new { ClientID = 2, Projeto = "Beta" });
            Seed("progressreport", new { ClientID = 1, WorkMonth = 5 }, new { ClientID = 2, WorkMonth = 6, ActiveHours = 120.5m });
            Seed("clientoverview", new { ClientID = 1 }, new { ClientID = 2 });
            var caller = new ManagementServiceCaller();

            // This filter selects by employee with Week granularity instead of by client, and only
            // the row for employee 8 must come back.
            var byEmployee = new ReportFilterEntity { ActivityEmployeeID = 8, SearchDatePart = ReportFilterEntity.ReportFilterDatePart.Week };
            Assert.Equal("b.com", Assert.Single(caller.ReportSiteDetailedGet(byEmployee).List).Sites);
            ReportProjectEntity project = Assert.Single(caller.ReportProject(new ReportProjectEntity { ClientID = 1 }).List);
            // TempoTotalFormat shows decimal hours as hours:minutes, for example 26.5 hours gives
            // 26 and 0.5 × 60 = 30 minutes, that is 26:30.
            Assert.Equal(new object[] { "Alpha", 26.5m, "26:30" }, new object[] { project.Projeto, project.TempoTotal, project.TempoTotalFormat });
            ProgressReportEntity progress = Assert.Single(caller.ProgressReportGet(Filter(2)).List);
            Assert.Equal(new object[] { 6, 120.5m }, new object[] { progress.WorkMonth, progress.ActiveHours });
            // With an empty filter the overview lists both seeded clients.
            Assert.Equal(2, caller.GetClientOverview(new ClientOverviewEntity()).List.Count);
        }

        [Fact]
        public void WorkflowReportsAndProcessMapsAreReadAndLinksSavedChangedAndReadBack()
        {
            Seed("reportworkflow", new { ClientID = 1, NodeLabel = "Login" }, new { ClientID = 2, NodeLabel = "Aprovar", Seconds = 42m });
            // Two of the three maps belong to client 1, so Filter(1) below must return two.
            Seed("processmap", new { ClientID = 1 }, new { ClientID = 1 }, new { ClientID = 2 });
            Seed("reportworkstep", new { ClientID = 1 }, new { ClientID = 2 });
            var caller = new ManagementServiceCaller();

            ReportWorkflowEntity step = Assert.Single(caller.ReportWorkflowSearchDayList(Filter(2)).List);
            Assert.Equal(new object[] { "Aprovar", 42m }, new object[] { step.NodeLabel, step.Seconds });
            Assert.Equal(2, caller.ProcessMapsPreProcessedGet(Filter(1)).List.Count);
            // An empty work-step entity returns both seeded rows.
            Assert.Equal(2, caller.WorkStepGetFilteredList(new ProcessMapsWorkStepsEntity()).List.Count);

            // The first link after Clear is expected to get ID 1.
            Assert.Equal(1, caller.ProcessMapsLinkInsert(new ProcessMapsLinkEntity { ClientID = 1, Name = "Compras" }).Value.ProcessMapsLinkID);
            // Only ID and Name are sent; the read expects ClientID 1 from the insert to remain.
            Assert.True(caller.ProcessMapsLinkUpdate(new ProcessMapsLinkEntity { ProcessMapsLinkID = 1, Name = "Compras 2" }).Sucess);
            ProcessMapsLinkEntity link = caller.ProcessMapsLinkGetByID(new ProcessMapsLinkEntity { ProcessMapsLinkID = 1 }).Value;
            Assert.Equal(new object[] { 1, "Compras 2" }, new object[] { link.ClientID, link.Name });

            // The insert returns a list holding just the inserted reference.
            Assert.Single(caller.ProcessMapsReferenceInsert(new ProcessMapsReferenceEntity()).List);
            Assert.Single(caller.ProcessMapsReferenceGetList(new ProcessMapsReferenceEntity()).List);
            // StartsWith is case-sensitive here, so the lower-case route must match exactly as
            // written.
            Assert.Contains(fixture.Backend.Received, r => r.StartsWith("REST POST /api/processmapsreference/insert"));
        }
    }
}
