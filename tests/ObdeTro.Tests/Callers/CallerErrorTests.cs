/*
 * Checks how callers report failures: a stopped back end, an error status, a request with no
 * entity and a prediction without data each give an empty List and a message in MessageList.
 */
using ObdeTro.Core.Caller;
using ObdeTro.Core.Entity;
using Xunit;

namespace ObdeTro.Tests.Callers
{
    [Collection("Backend")]
    public class CallerErrorTests
    {
        private readonly BackendFixture fixture;

        public CallerErrorTests(BackendFixture fixture)
        {
            this.fixture = fixture;
            // xUnit makes a new instance for each test, so clearing here gives each test an empty
            // store, and the IDs assigned on insert start at 1.
            fixture.Backend.Clear();
        }

        [Fact]
        public void AnUnreachableServiceGivesTheErrorAndNoItem()
        {
            fixture.Backend.Seed("functionalitypermission", new FunctionalityPermissionEntity { FunctionalityPermissionID = 1 });
            fixture.Backend.Seed("survey", new SurveyEntity { SurveyID = 1 });
            // With the back end disposed, both the WCF call and the REST call fail; the finally
            // restarts it so the later tests of the collection still find it.
            fixture.Stop();
            try
            {
                var caller = new ManagementServiceCaller();
                ReturnObject<FunctionalityPermissionEntity> overWcf = caller.FunctionalityPermissionGetById(new FunctionalityPermissionEntity { FunctionalityPermissionID = 1 });
                ReturnObject<SurveyEntity> overRest = caller.SurveyGetByID(new SurveyEntity { SurveyID = 1 });

                Assert.Empty(overWcf.List);
                Assert.NotEmpty(overWcf.MessageList[0].MessageText);
                Assert.Empty(overRest.List);
                Assert.NotEmpty(overRest.MessageList[0].MessageText);
            }
            finally
            {
                fixture.Start();
            }
        }

        [Fact]
        public void AnErrorStatusGivesItsMessage()
        {
            ReturnObject<SurveyEntity> updated = new ManagementServiceCaller().SurveyUpdate(new SurveyEntity { SurveyID = 99, Description = "Clima" });

            Assert.Empty(updated.List);
            // Updating a survey that is not stored fails in the store with "no survey with
            // surveyID=99", the key being the collection name plus "ID"; the caller puts the
            // status code in front of that text.
            Assert.StartsWith("404", updated.MessageList[0].MessageText);
            Assert.Contains("no survey with surveyID=99", updated.MessageList[0].MessageText);
        }

        [Fact]
        public void ARequestWithoutAnEntityGetsAnErrorAndTheNextCallsAreServed()
        {
            var caller = new ManagementServiceCaller();
            // A null entity is refused over REST with status 400, and over WCF by the store's
            // ArgumentException, which comes back in the reply's messages. The last insert getting
            // HolidayID 1 shows no holiday was stored and the back end still answers.
            ReturnObject<HolidayEntity> overRest = caller.HolidayInsert(null);
            ReturnObject<ClientActivityConfigEntity> overWcf = caller.ClientActivityConfigExecute(null);

            Assert.Empty(overRest.List);
            Assert.StartsWith("400", overRest.MessageList[0].MessageText);
            Assert.Empty(overWcf.List);
            Assert.Contains("the request carries no clientactivityconfig", overWcf.MessageList[0].MessageText);
            Assert.Equal(1, caller.HolidayInsert(new HolidayEntity { Name = "Natal" }).Value.HolidayID);
        }

        [Fact]
        public void APredictionWithoutTrainingDataGivesMessagesAndNoItem()
        {
            ReturnObject<ClientAppConfigEntity.MLOutput> predicted = new ManagementServiceCaller().AppCategoryEntryPredict(new ClientAppConfigEntity.MLInput { ClientID = 1, ProcessName = "steam.exe" });

            Assert.Empty(predicted.List);
            // No appcategoryentry examples are seeded, so the prediction has no data for that
            // model.
            Assert.Contains("no data of model 'appcategoryentry'", predicted.MessageList[0].MessageText);
        }
    }
}
