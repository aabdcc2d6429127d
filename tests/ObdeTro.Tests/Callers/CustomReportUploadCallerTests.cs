/*
 * Covers reports with their translates, scripts and sharing, then uploaded files and advanced
 * reports with their files, each written and read back through the management caller against a
 * cleared store.
 */
using System.Linq;
using System.Text;
using ObdeTro.Core.Caller;
using ObdeTro.Core.Entity;
using Xunit;

namespace ObdeTro.Tests.Callers
{
    [Collection("Backend")]
    public class CustomReportUploadCallerTests
    {
        private readonly BackendFixture fixture;

        public CustomReportUploadCallerTests(BackendFixture fixture)
        {
            this.fixture = fixture;
            fixture.Backend.Clear();
        }

        [Fact]
        public void CustomReportsWithTheirTranslatesScriptsAndSharingGoThroughTheReportApi()
        {
            fixture.Backend.Seed("reportscript", new { ReportScriptID = 4, Name = "Inicio", ScriptSQL = "select 1" });
            fixture.Backend.Seed("reportsharing", new { ReportID = 1, System = "SAP", TimeMinutes = 30 });
            fixture.Backend.Seed("reportsharing", new { ReportID = 2, System = "ERP" });
            var caller = new ManagementServiceCaller();

            // The first report stored gets ReportID 1; the update then changes only Name, so
            // ClientID 3 and the type Rateio remain.
            Assert.Equal(1, caller.ReportInsert(new ReportEntity { Name = "Rateio", ClientID = 3, Type = ReportEntity.eType.Rateio }).Value.ReportID);
            Assert.True(caller.ReportUpdate(new ReportEntity { ReportID = 1, Name = "Rateio TI" }).Sucess);
            ReportEntity report = caller.ReportGetByID(new ReportEntity { ReportID = 1 }).Value;
            Assert.Equal(new object[] { "Rateio TI", 3, ReportEntity.eType.Rateio }, new object[] { report.Name, report.ClientID, report.Type });

            var translate = new ReportEntity.ReportTranslate { ReportID = 1, Process = "Faturar", Destiny = "Financeiro" };
            Assert.Equal(1, caller.ReportTranslateInsert(translate).Value.ReportTranslateID);
            Assert.Equal("Financeiro", Assert.Single(caller.ReportTranslateGetFilteredList(new ReportEntity.ReportTranslate { ReportID = 1 }).List).Destiny);
            // No translate has ID 9, so the update fails in the store and comes back with Sucess
            // false instead of an exception.
            Assert.False(caller.ReportTranslateUpdate(new ReportEntity.ReportTranslate { ReportTranslateID = 9, Destiny = "RH" }).Sucess);

            // Scripts and sharing are only seeded, so these reads show the calls reach the seeded
            // collections. The sharing read by ReportID 1 leaves out the ERP entry of report 2.
            Assert.Equal("select 1", caller.ReportScriptGetByID(new ReportEntity.ReportScript { ReportScriptID = 4 }).Value.ScriptSQL);
            ReportEntity.ReportSharing sharing = Assert.Single(caller.ReportSharingGetSystem(new ReportEntity.ReportSharing { ReportID = 1 }).List);
            Assert.Equal(new object[] { "SAP", 30 }, new object[] { sharing.System, sharing.TimeMinutes });
        }

        [Fact]
        public void UploadedFilesComeBackWholeAndAdvancedReportsAndTheirFilesReachTheStore()
        {
            var caller = new ManagementServiceCaller();
            byte[] content = Encoding.UTF8.GetBytes("dia;horas\n2024-05-02;8,5");

            Assert.Equal(1, caller.UploadFilesInsert(new UploadFilesEntity { FileName = "horas.csv", FileBinary = content, ClientID = 3 }).Value.UploadFilesID);
            UploadFilesEntity file = caller.UploadFilesGetById(new UploadFilesEntity { UploadFilesID = 1 }).Value;
            Assert.Equal(new object[] { "horas.csv", 3 }, new object[] { file.FileName, file.ClientID });
            // The file's bytes must come back equal to those sent.
            Assert.Equal(content, file.FileBinary);

            // Each empty entity gets its own new ID, so the two inserts leave two reports for the
            // all-default filter.
            Assert.Single(caller.AdvancedReportsInsert(new AdvancedReportsEntity()).List);
            Assert.Single(caller.AdvancedReportsInsert(new AdvancedReportsEntity()).List);
            Assert.Equal(2, caller.AdvancedReportsGetFilteredList(new AdvancedReportsEntity()).List.Count);
            Assert.Single(caller.AdvancedReportsFilesInsert(new AdvancedReportsFilesEntity()).List);
            Assert.Single(caller.AdvancedReportsFilesGetFilteredList(new AdvancedReportsFilesEntity()).List);
            // Skip(2) passes over the two upload calls. A WCF log entry's second word is
            // "Contract.Operation", whereas a REST entry's second word is its HTTP method, so the
            // expected names also show that all five calls went over WCF.
            Assert.Equal(new[] { "AdvancedReportsInsert", "AdvancedReportsInsert", "AdvancedReportsGetFilteredList", "AdvancedReportsFilesInsert", "AdvancedReportsFilesGetFilteredList" },
                fixture.Backend.Received.Skip(2).Select(r => r.Split(' ')[1].Replace("ManagementService.", "")));
        }
    }
}
