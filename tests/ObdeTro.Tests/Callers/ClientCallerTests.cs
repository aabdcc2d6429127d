/*
 * Inserts one client over REST and one over WCF, then updates, reads, filters and counts them,
 * checking through the back end's log which transport each insert used.
 */
using System.Linq;
using ObdeTro.Core.Caller;
using ObdeTro.Core.Entity;
using ObdeTro.Core.Security;
using Xunit;

namespace ObdeTro.Tests.Callers
{
    [Collection("Backend")]
    public class ClientCallerTests
    {
        private readonly BackendFixture fixture;

        public ClientCallerTests(BackendFixture fixture)
        {
            this.fixture = fixture;
            fixture.Backend.Clear();
        }

        private static ClientEntity NewClient(string name)
        {
            var client = new ClientEntity { FantasyName = name, StatusID = 1 };
            client.ExtendedFilter.User = new UserEntity { Passwd = "s3nh@" };
            return client;
        }

        [Fact]
        public void ClientsAreInsertedOverRestAndWcfThenReadUpdatedAndCounted()
        {
            var caller = new ManagementServiceCaller();
            ReturnObject<ClientEntity> overRest = caller.ClientInsert(NewClient("Norsania"));
            // The second insert runs under Settings.Without("RestService"), and the Received
            // assertions below check that it arrived over WCF.
            string[] overWcf = Settings.Without("RestService", () =>
            {
                ClientEntity inserted = new ManagementServiceCaller().ClientInsert(NewClient("Evope")).Value;
                return new[] { inserted.ClientID.ToString(), inserted.ExtendedFilter.User.Passwd };
            });

            Assert.Equal(1, overRest.Value.ClientID);
            // The WCF insert gets ID 2 after the REST one, and its password comes back as
            // Cryptography.Encrypt gives it, not as sent.
            Assert.Equal(new[] { "2", Cryptography.Encrypt("s3nh@") }, overWcf);
            Assert.StartsWith("REST POST /api/client/Insert", fixture.Backend.Received[0]);
            Assert.StartsWith("WCF ManagementService.ClientInsert", fixture.Backend.Received[1]);

            // Only CompanyName is set beyond the key, so the merge keeps FantasyName "Evope", as
            // the read below shows.
            Assert.True(caller.ClientUpdate(new ClientEntity { ClientID = 2, CompanyName = "Evope SA" }).Sucess);

            ClientEntity read = caller.ClientGetById(new ClientEntity { ClientID = 2 }).Value;
            Assert.Equal("Evope", read.FantasyName);
            Assert.Equal("Evope SA", read.CompanyName);
            // Both clients have StatusID 1, so both match, in the order they were inserted.
            Assert.Equal(new[] { "Norsania", "Evope" }, caller.ClientGetFilteredList(new ClientEntity { StatusID = 1 }).List.Select(c => c.FantasyName));
            Assert.Equal("2", caller.GetCount());
        }
    }
}
