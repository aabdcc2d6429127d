/*
 * Checks journeys, surveys, functionalities, permissions, functionality groups and client user
 * group delegates through ManagementServiceCaller against the shared fake backend. Some tests
 * insert through the caller and read back, while others first seed rows straight into named
 * backend collections. Several reads return a single Value rather than a List, and the asserts
 * follow whichever one comes back. The journey test clears the backend halfway, so the IDs from
 * its mass creation start again at 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObdeTro.Core.Caller;
using ObdeTro.Core.Entity;
using Xunit;

namespace ObdeTro.Tests.Callers
{
    [Collection("Backend")]
    public class JourneySurveyPermissionCallerTests
    {
        private readonly BackendFixture fixture;

        public JourneySurveyPermissionCallerTests(BackendFixture fixture)
        {
            this.fixture = fixture;
            // Runs before every test, so IDs and the Received log start empty.
            fixture.Backend.Clear();
        }

        [Fact]
        public void JourneysAreCreatedUpdatedAndReadWithExceptionsPreviewsEntriesAndRequests()
        {
            var caller = new ManagementServiceCaller();
            var exception = new JourneyEntity { ActivityEmployeeID = 7 };
            exception.ExtendedColumn.Exceptions = new List<JourneyEntity.JourneyException> { new JourneyEntity.JourneyException { Date = new DateTime(2024, 3, 8), Comment = "folga" } };
            // The returned journey is expected to bring the exception list back, Comment included.
            Assert.Equal("folga", caller.JourneyMassiveCreateException(exception).Value.ExtendedColumn.Exceptions[0].Comment);
            // Preview and exception request rows are seeded directly; the reads below find them by
            // ActivityEmployeeID and by request ID.
            fixture.Backend.Seed("journeypreview", new JourneyEntity.JourneyPreview { ActivityEmployeeID = 9, WorkDay = new DateTime(2024, 3, 8), WorkDayHours = 7.5m });
            fixture.Backend.Seed("journeyexceptionrequest", new JourneyEntity.JourneyExceptionRequest { JourneyExceptionRequestID = 4, ActivityEmployeeID = 9, Comment = "medico" });
            Assert.Equal(7.5m, caller.JourneyPreviewGet(new JourneyEntity.JourneyPreview { ActivityEmployeeID = 9 }).Value.WorkDayHours);
            // Despite its name, this call is read through Value as one request, not as a list.
            Assert.Equal("medico", caller.JourneyExceptionRequestGetFilteredList(new JourneyEntity.JourneyExceptionRequest { JourneyExceptionRequestID = 4 }).Value.Comment);
            Assert.True(caller.JourneyEntriesInsert(new JourneyEntriesEntity()).Sucess);
            // Only entry insertion has its transport checked here: it must have gone to this REST
            // route.
            Assert.Contains(fixture.Backend.Received, r => r.StartsWith("REST POST /api/journey/InsertJourneyEntries"));

            // Clearing here resets IDs and Received, so the two journeys created next are expected
            // to get IDs 1 and 2.
            fixture.Backend.Clear();
            var created = caller.JourneyMassiveCreate(new List<JourneyEntity> { new JourneyEntity { ActivityEmployeeID = 7, JourneyTypeID = 1 }, new JourneyEntity { ActivityEmployeeID = 8, JourneyTypeID = 1 } });
            // Both new journeys have JourneyTypeID 1, so the filter returns both.
            Assert.Equal(2, caller.JourneyGetFilteredList(new JourneyEntity { JourneyTypeID = 1 }).List.Count);
            Assert.Equal(new[] { 1, 2 }, created.List.Select(j => j.ID));
            // JourneyUpdate takes a list; only ID and JourneyHours are set, and the read below
            // still expects ActivityEmployeeID 8 from creation.
            Assert.True(caller.JourneyUpdate(new List<JourneyEntity> { new JourneyEntity { ID = 2, JourneyHours = 6 } }).Sucess);
            JourneyEntity read = caller.JourneyGetByID(new JourneyEntity { ID = 2 }).Value;
            Assert.Equal(new[] { 8, 6.0 }, new[] { read.ActivityEmployeeID, read.JourneyHours });
        }

        [Fact]
        public void SurveysAreInsertedUpdatedAndRead()
        {
            var caller = new ManagementServiceCaller();
            var survey = new SurveyEntity { ClientID = 1, Description = "Clima", SurveyPeriodicityID = 2 };
            survey.ExtendedColumn.Questions.Add(new SurveyEntity.SurveyQuestion { Description = "Como vai?", OrderPosition = 1 });
            SurveyEntity inserted = caller.SurveyInsert(survey).Value;
            // Joining ID and question text checks both in one assert: ID 1 and the single question
            // give "1 Como vai?".
            Assert.Equal("1 Como vai?", inserted.SurveyID + " " + inserted.ExtendedColumn.Questions.Single().Description);

            // Only Description is sent; the expected "Clima 2024 2" shows the periodicity 2 from
            // the insert remains.
            Assert.True(caller.SurveyUpdate(new SurveyEntity { SurveyID = 1, Description = "Clima 2024" }).Sucess);
            SurveyEntity read = caller.SurveyGetByID(new SurveyEntity { SurveyID = 1 }).Value;
            Assert.Equal("Clima 2024 2", read.Description + " " + read.SurveyPeriodicityID);
            Assert.Single(caller.SurveyGetFilteredList(new SurveyEntity { ClientID = 1 }).List);
        }

        [Fact]
        public void FunctionalitiesPermissionsGroupsAndDelegatesAreKeptAndRead()
        {
            var caller = new ManagementServiceCaller();
            // The functionality and the delegate exist only as seeded rows, so this test covers
            // their update and read paths but never inserts them.
            fixture.Backend.Seed("functionality", new FunctionalityEntity { FunctionalityID = 3, Code = "RPT", Description = "Relatorios" });
            fixture.Backend.Seed("clientusergroupdelegate", new ClientUserGroupDelegateEntity { ClientUserGroupDelegateID = 1, ClientGroupID = 5, UserID = 9, StatusID = 1 });

            // Only Description is sent, and the read expects Code RPT from the seed to remain.
            Assert.True(caller.FunctionalityUpdate(new FunctionalityEntity { FunctionalityID = 3, Description = "Reports" }).Sucess);
            FunctionalityEntity functionality = caller.FunctionalityGetById(new FunctionalityEntity { FunctionalityID = 3 }).Value;
            Assert.Equal(new[] { "RPT", "Reports" }, new[] { functionality.Code, functionality.Description });

            // The first permission after Clear is expected to get ID 1, and the filter by UserID 9
            // returns it as a single Value.
            Assert.Equal(1, caller.FunctionalityPermissionInsert(new FunctionalityPermissionEntity { FunctionalityID = 3, UserID = 9, CanSelect = true }).Value.FunctionalityPermissionID);
            Assert.True(caller.FunctionalityPermissionGetFilteredList(new FunctionalityPermissionEntity { UserID = 9 }).Value.CanSelect);

            // The group ID is captured for the default permission, but the filter below uses a
            // literal 1, which matches only because this is the first group after Clear.
            int group = caller.FunctionalityGroupInsert(new FunctionalityGroupEntity { Name = "Gestores", ClientID = 1 }).Value.FunctionalityGroupID;
            caller.FunctionalityPermissionDefaultInsert(new FunctionalityPermissionDefaultEntity { FunctionalityGroupID = group, FunctionalityID = 3, CanUpdate = true });
            Assert.True(caller.FunctionalityPermissionDefaultGetFilteredList(new FunctionalityPermissionDefaultEntity { FunctionalityGroupID = 1 }).Value.CanUpdate);
            Assert.Equal("Gestores", caller.FunctionalityGroupGetById(new FunctionalityGroupEntity { FunctionalityGroupID = group }).Value.Name);

            // StatusID moves from 1 to 2, and the read still expects ClientGroupID 5 from the
            // seed.
            Assert.True(caller.ClientUserGroupDelegateUpdate(new ClientUserGroupDelegateEntity { ClientUserGroupDelegateID = 1, StatusID = 2 }).Sucess);
            ClientUserGroupDelegateEntity delegation = caller.ClientUserGroupDelegateGetById(new ClientUserGroupDelegateEntity { ClientUserGroupDelegateID = 1 }).Value;
            Assert.Equal(new[] { 5, 2 }, new[] { delegation.ClientGroupID, delegation.StatusID });
        }
    }
}
