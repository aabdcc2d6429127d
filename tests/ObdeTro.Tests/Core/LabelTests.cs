/*
 * Checks that status, periodicity, category and report labels come from CoreResource, and that
 * status names read back into their ids.
 */
using System.Linq;
using ObdeTro.Core;
using ObdeTro.Core.Entity;
using ObdeTro.Core.Resources;
using Xunit;

namespace ObdeTro.Tests.Core
{
    // Job 6: status and category labels through CoreResource.
    public class LabelTests
    {
        [Fact]
        public void StatusNames_AreReadBackAsTheirStatus()
        {
            // Status ids 1, 2 and 10 survive a trip through StatusName and back.
            foreach (int id in new[] { 1, 2, 10 })
                Assert.Equal(id, new ActivityEmployeeEntity { StatusName = new ActivityEmployeeEntity { StatusID = id }.StatusName }.StatusID);
            // Id 4 has no label of its own and falls to "Desconhecido". A name with no status,
            // such as "Bloqueado", reads back as 0.
            Assert.Equal(new[] { "Ativo", "Inativo", "Novo", "Desconhecido" },
                new[] { 1, 2, 10, 4 }.Select(id => new ActivityEmployeeEntity { StatusID = id }.StatusName));
            Assert.Equal(0, new ActivityEmployeeEntity { StatusName = "Bloqueado" }.StatusID);

            var user = new UserEntity();
            user.SetStatusName(CoreResource.lblInativo);
            Assert.Equal(2, user.StatusID);
        }

        [Fact]
        public void CategoryPeriodicityAndReportLabels()
        {
            Assert.Equal(CoreResource.lblSemanal, new SurveyEntity { SurveyPeriodicityID = 2 }.SurveyPeriodicityName);
            Assert.Equal(CoreResource.lblNavegadorInternet, new ClientSiteConfigEntity { CategoryEntryID = 9 }.CategorySitesName);
            // Category id 0 gives an empty site label. For the report, id 0 gives
            // lblNaoClassificado and an unknown id 42 gives lblDesconhecido.
            Assert.Equal("", new ClientSiteConfigEntity { CategoryEntryID = 0 }.CategorySitesName);
            Assert.Equal(CoreResource.lblFalha, new ManualReportEntity { StatusID = (int)ManualReportStatus.Failure }.StatusName);
            Assert.Equal(CoreResource.lblDispoonivel, new ManualReportEntity { StatusID = (int)ManualReportStatus.Available }.StatusName);
            Assert.Equal(CoreResource.lblNaoClassificado, new ReportAppDetailedEntity { CategoryEntryID = 0 }.CategoryName);
            Assert.Equal(CoreResource.lblDesconhecido, new ReportAppDetailedEntity { CategoryEntryID = 42 }.CategoryName);
        }
    }
}
