/*
 * Runs the callers for site and app categorizations, category entries, ML predictions and lists,
 * version configs, reboots, manual reports and the update service against the store. It checks the
 * IDs given on insert, merges on update, matches on filtered reads and which back end operation
 * each call reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObdeTro.Core.Caller;
using ObdeTro.Core.Entity;
using ObdeTro.Core.Entity.ML;
using ObdeTro.Core.Entity.Utils;
using Xunit;

namespace ObdeTro.Tests.Callers
{
    [Collection("Backend")]
    public class CategoryMLVersionCallerTests
    {
        private readonly BackendFixture fixture;

        public CategoryMLVersionCallerTests(BackendFixture fixture)
        {
            this.fixture = fixture;
            fixture.Backend.Clear();
        }

        [Fact]
        public void AppAndSiteCategorizationsAndCategoryEntriesAreKeptAndRead()
        {
            var caller = new ManagementServiceCaller();
            // The empty store gives the first insert ID 1: the highest stored integer key, 0 when
            // there is none, plus 1.
            Assert.Equal(1, caller.ClientSiteConfigInsert(new ClientSiteConfigEntity { ClientID = 1, Url = "github.com", CategoryEntryID = 1 }).Value.ClientSiteConfigID);
            // The update merges only non-default values, so Url stays "github.com" while
            // CategoryEntryID becomes 7.
            Assert.True(caller.ClientSiteConfigUpdate(new ClientSiteConfigEntity { ClientSiteConfigID = 1, CategoryEntryID = 7 }).Sucess);
            ClientSiteConfigEntity site = caller.ClientSiteConfigGetFilteredList(new ClientSiteConfigEntity { ClientID = 1 }).Value;
            Assert.Equal("github.com|7", site.Url + "|" + site.CategoryEntryID);
            // Delete answers with the item it removed, so its Url can be checked before the read
            // by ID comes back empty.
            Assert.Equal("github.com", caller.ClientSiteConfigDelete(new ClientSiteConfigEntity { ClientSiteConfigID = 1 }).Value.Url);
            Assert.Empty(caller.ClientSiteConfigGetById(new ClientSiteConfigEntity { ClientSiteConfigID = 1 }).List);

            // Both empty entities lack a key, so each gets the next ID, 1 and then 2, and neither
            // replaces the other. An all-default filter then matches every stored item.
            Assert.Equal(2, caller.ClientAppConfigMassiveCreate(new List<ClientAppConfigEntity> { new ClientAppConfigEntity(), new ClientAppConfigEntity() }).List.Count);
            Assert.Equal(2, caller.ClientAppConfigGetFilteredList(new ClientAppConfigEntity()).List.Count);

            // Seeding goes straight into the store with an anonymous object, bypassing the
            // callers; the filtered read with no fields set returns that one entry.
            fixture.Backend.Seed("categoryentry", new { CategoryEntryID = 7, Name = "Comunicação" });
            Assert.Single(caller.CategoryEntryGetFilteredList(new CategoryEntryEntity()).List);
        }

        [Fact]
        public void PredictionsAreDerivedFromTheTrainingExamplesAndTheMLListsRead()
        {
            var caller = new ManagementServiceCaller();
            // The test expects each prediction to answer with the label of the seeded example that
            // matches the input: 8 for steam.exe rather than 1 for excel.exe.
            fixture.Backend.Seed("appcategoryentry", new { ClientID = 1, ProcessName = "excel.exe", PredictedLabel = 1 });
            fixture.Backend.Seed("appcategoryentry", new { ClientID = 1, ProcessName = "steam.exe", PredictedLabel = 8 });
            fixture.Backend.Seed("sitecategoryentry", new { ClientID = 1, UrlDomain = "bb.com.br", PredictedLabel = 3 });
            fixture.Backend.Seed("dynamicjourney", new { ClientID = 1f, ActivityEmployeeID = 7f, PredictedLabel = true, Probability = 0.9, Model = "dj", EmployeeName = "Ana" });
            fixture.Backend.Seed("extrahour", new { ClientID = 1f, ActivityEmployeeID = 7f, EmployeeName = "Ana", Predicted = true });

            Assert.Equal(8, caller.AppCategoryEntryPredict(new ClientAppConfigEntity.MLInput { ClientID = 1, ProcessName = "steam.exe" }).Value.PredictedLabel);
            Assert.Equal(3, caller.SiteCategoryEntryPredict(new ClientSiteConfigEntity.MLInput { ClientID = 1, UrlDomain = "bb.com.br" }).Value.PredictedLabel);
            fixture.Backend.Seed("clientsiteconfig", new ClientSiteConfigEntity { Url = "bb.com.br", CategoryEntryID = 3 });
            fixture.Backend.Seed("clientsiteconfig", new ClientSiteConfigEntity { Url = "steam.com", CategoryEntryID = 9 });
            // The recommendation answers with the config seeded for the same Url, CategoryEntryID
            // 9 for steam.com. For an unknown Url the answer is still an entity, only with Url
            // null.
            Assert.Equal(9, caller.ClientSiteConfigRecommendation(new ClientSiteConfigEntity { Url = "steam.com" }).CategoryEntryID);
            Assert.Null(caller.ClientSiteConfigRecommendation(new ClientSiteConfigEntity { Url = "unknown.org" }).Url);
            MLDynamicJourneyEntity.ModelOutput journey = caller.MLDynamicJourneyPredict(new MLDynamicJourneyEntity.ModelInput { ClientID = 1, ActivityEmployeeID = 7 }).Value;
            Assert.True(journey.PredictedLabel);
            // The seeded double 0.9 comes back as the float 0.9f of the model output.
            Assert.Equal(0.9f, journey.Probability);

            Assert.Equal("Ana", caller.MLDynamicJourneyGetFilteredList(new MLDynamicJourneyEntity.ModelInputReport { ActivityEmployeeID = 7 }).Value.EmployeeName);
            Assert.True(caller.MLExtraHourGetFilteredList(new MLExtraHourEntity.ModelInputReport { ActivityEmployeeID = 7 }).Value.Predicted);
        }

        [Fact]
        public void VersionConfigsRebootsAndManualReportsReachTheBackEnd()
        {
            var caller = new ManagementServiceCaller();
            // The two-item list and the single Execute each add items, three in all, rather than
            // the Execute replacing one of them.
            Assert.Equal(2, caller.ClientVersionConfigExecuteList(new List<ClientVersionConfigEntity> { new ClientVersionConfigEntity(), new ClientVersionConfigEntity() }).List.Count);
            caller.ClientVersionConfigExecute(new ClientVersionConfigEntity());
            Assert.Equal(3, caller.ClientVersionConfigGetFilteredList(new ClientVersionConfigEntity()).List.Count);

            var reboot = caller.RebootCollectorInsert(new RebootCollectorEntity { UserID = 9, MachineName = "PC-01", RebootDate = new DateTime(2024, 3, 8, 10, 0, 0) }).Value;
            // The reboot is the first item of its collection, so it gets ID 1, and its date comes
            // back to the minute as sent.
            Assert.Equal("1 PC-01 2024-03-08 10:00", reboot.RebootCollectorID + " " + reboot.MachineName + " " + reboot.RebootDate.ToString("yyyy-MM-dd HH:mm"));

            fixture.Backend.Seed("manualreport", new ManualReportEntity { ManualReportID = 1, StatusID = 1 });
            fixture.Backend.Seed("manualreport", new ManualReportEntity { ManualReportID = 2, StatusID = 2, Message = "pronto" });
            // Two manual reports are seeded; reading by ManualReportID 2 must pick the one with
            // the message.
            Assert.Equal("pronto", caller.ManualReportGetByID(new ManualReportEntity { ManualReportID = 2 }).Value.Message);
        }

        [Fact]
        public void UpdateServiceCountsAndListsUpdatesAndVersionConfigs()
        {
            fixture.Backend.Seed("updateinfo", new UpdateInfo { Url = "http://127.0.0.1/Evope.Collector.exe", IsAvailable = true, lastVersion = new Version(2, 1, 0, 4), Resource = "Evope.Collector.exe" });
            fixture.Backend.Seed("clientversionconfig", new { ClientVersionConfigID = 1 });
            var caller = new UpdateServiceCaller();

            UpdateInfo update = caller.GetAllUpdateInfo().Single();
            Assert.Equal("http://127.0.0.1/Evope.Collector.exe 2.1.0.4 True", update.Url + " " + update.lastVersion + " " + update.IsAvailable);
            // GetCount returns a string, which has no generic argument, so no collection is named
            // and the count covers the whole store: the update info plus the version config give
            // "2".
            Assert.Equal("2", caller.GetCount());
            Assert.Single(caller.ClientVersionConfigUpdateList().List);
            // Each WCF call is logged as "WCF ", then the contract interface name without its
            // first letter, a dot and the operation name. So the version configs' list was served
            // by the UpdateList operation of the update service.
            Assert.StartsWith("WCF UpdateService.UpdateList", fixture.Backend.Received.Last());
        }
    }
}
