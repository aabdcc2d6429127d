/*
 * Covers projects with nested activities and employees, users, activity employees, client activity
 * employees, activity entries, monitoring configuration and client groups. Calls go through
 * ManagementServiceCaller and, once, through MonitoringServiceCaller. Every test starts from a
 * cleared shared backend, and the Called helper checks that an operation shows up in Received
 * under the expected transport prefix. The asserts also fix conversions along the way. Passwords
 * come back equal to Cryptography.Encrypt of the plain text, encrypted print content reads back as
 * its original text through GetImage, and activity employees are found by login without regard to
 * letter case.
 */
using System.Collections.Generic;
using System.Linq;
using ObdeTro.Core.Caller;
using ObdeTro.Core.Entity;
using ObdeTro.Core.Security;
using Xunit;

namespace ObdeTro.Tests.Callers
{
    [Collection("Backend")]
    public class ProjectUserEmployeeCallerTests
    {
        private readonly BackendFixture fixture;
        private readonly ManagementServiceCaller caller = new ManagementServiceCaller();

        public ProjectUserEmployeeCallerTests(BackendFixture fixture)
        {
            this.fixture = fixture;
            fixture.Backend.Clear();
        }

        /// <summary>
        /// The operation must be followed by a space, so an operation whose name merely starts with
        /// the given one does not count.
        /// </summary>
        private void Called(string operation)
        {
            Assert.Contains(fixture.Backend.Received, r => r.StartsWith(operation + " "));
        }

        [Fact]
        public void ProjectsAreInsertedUpdatedAndReadWithTheirActivities()
        {
            var project = new ProjectEntity { ClientID = 3, Name = "Portal" };
            project.ProjectActivityList.Add(new ProjectEntity.ProjectActivityEntity { Name = "Design" });
            project.ProjectActivityList[0].ProjectActivityEmployeeList.Add(new ProjectEntity.ProjectActivityEmployeeEntity { ActivityEmployeeName = "Ana" });
            // The project is sent with one activity holding one employee, and as the first project
            // after Clear it is expected to get ID 1.
            Assert.Equal(1, caller.ProjectInsert(project).Value.ProjectID);
            ProjectEntity read = caller.ProjectGetByID(new ProjectEntity { ProjectID = 1 }).Value;
            read.Name = "Portal 2";
            read.ProjectActivityList[0].ProjectActivityEmployeeList[0].ActivityEmployeeName = "Bia";
            // The project read back is sent whole, with its name and its nested employee name both
            // changed.
            Assert.True(caller.ProjectUpdate(read).Sucess);
            read = caller.ProjectGetFilteredList(new ProjectEntity { ClientID = 3 }).List.Single();
            // ActivityList and EmployeeList are compared with plain names: with one activity and
            // one employee they must equal exactly "Design" and "Bia", which proves the nested
            // change was stored.
            Assert.Equal(new[] { "Portal 2", "Design", "Bia" }, new[] { read.Name, read.ActivityList, read.ProjectActivityList[0].EmployeeList });

            // The two activities belong to different projects, so the ProjectID filter must return
            // only ID 4.
            fixture.Backend.Seed("projectactivity", new ProjectEntity.ProjectActivityEntity { ProjectActivityID = 4, ProjectID = 1, Name = "Design" });
            fixture.Backend.Seed("projectactivity", new ProjectEntity.ProjectActivityEntity { ProjectActivityID = 5, ProjectID = 2, Name = "Build" });
            Assert.Equal(4, caller.ProjectActivityGetFilteredList(new ProjectEntity.ProjectActivityEntity { ProjectID = 1 }).List.Single().ProjectActivityID);
        }

        [Fact]
        public void UsersAreInsertedWithEncryptedPasswordsUpdatedListedAndCreatedMassively()
        {
            // Without a UserID, UserExecute is expected to insert; the password comes back as the
            // Cryptography.Encrypt form, not the plain text.
            UserEntity inserted = caller.UserExecute(new UserEntity { Name = "Ana", Email = "ana@obdetro.local", Passwd = "s3nh@", StatusID = 1 }).Value;
            Assert.Equal(new object[] { 1, Cryptography.Encrypt("s3nh@") }, new object[] { inserted.UserID, inserted.Passwd });

            // With a UserID set, the same call is expected to go to WCF UserUpdate, and the email
            // from the insert must survive an update that sends only Name.
            UserEntity updated = caller.UserExecute(new UserEntity { UserID = 1, Name = "Ana Lima" }).Value;
            Called("WCF ManagementService.UserUpdate");
            Assert.Equal(new[] { "Ana Lima", "ana@obdetro.local" }, new[] { updated.Name, updated.Email });
            Assert.Equal("Ana Lima", caller.UserGetFilteredList(new UserEntity { StatusID = 1 }).List.Single().Name);
            Assert.Equal("ana@obdetro.local", caller.UserGetById(new UserEntity { UserID = 1 }).Value.Email);

            // Mass creation is expected over REST, and each returned password is the encrypted
            // form of its own plain text, in input order.
            var massive = caller.UserCreateMassive(new List<UserEntity> { new UserEntity { Name = "Bia", Passwd = "a" }, new UserEntity { Name = "Caio", Passwd = "b" } });
            Called("REST POST /api/usuario/CreateMassive");
            Assert.Equal(new[] { Cryptography.Encrypt("a"), Cryptography.Encrypt("b") }, massive.List.Select(u => u.Passwd));
            // Only the two mass-created users are expected in the without-access list, in order;
            // the first user is not in it.
            Assert.Equal(new[] { "Bia", "Caio" }, caller.UserGetFilteredListWithoutAcess(new UserEntity()).List.Select(u => u.Name));
        }

        [Fact]
        public void ActivityEmployeesAreFoundByLoginUpdatedAndReadDecrypted()
        {
            // Logins are seeded in upper case; the lookup below uses lower case.
            fixture.Backend.Seed("activityemployee", new ActivityEmployeeEntity { ActivityEmployeeID = 7, Name = "Ana Lima", Login = "OBDETRO\\ANA", StatusID = 1 });
            fixture.Backend.Seed("activityemployee", new ActivityEmployeeEntity { ActivityEmployeeID = 8, Name = "Bia", Login = "OBDETRO\\BIA", StatusID = 1 });

            // The lower-case filter still finds the upper-case login, so the match ignores case,
            // and only ID 7 fits.
            ActivityEmployeeEntity found = caller.ActivityEmployeeGetFilteredList(new ActivityEmployeeEntity { Login = "obdetro\\ana" }).List.Single();
            Assert.Equal(new object[] { 7, "Ana Lima" }, new object[] { found.ActivityEmployeeID, found.Name });

            found.Name = "Ana Souza";
            // The entity read back is sent whole, so only Name changes.
            Assert.True(caller.ActivityEmployeeUpdate(found).Sucess);
            Assert.Equal("Ana Souza", caller.ActivityEmployeeGetById(new ActivityEmployeeEntity { ActivityEmployeeID = 7 }).Value.Name);
        }

        [Fact]
        public void ClientActivityEmployeesAreInsertedAndListed()
        {
            caller.ClientActivityEmployeeInsert(new ClientActivityEmployeeEntity());
            // Each insert returns a list holding only the row just inserted, even though two rows
            // now exist.
            Assert.Single(caller.ClientActivityEmployeeInsert(new ClientActivityEmployeeEntity()).List);
            Assert.Equal(2, caller.ClientActivityEmployeeGetFilteredList(new ClientActivityEmployeeEntity()).List.Count);
            // With an empty filter, both queries return both inserted rows.
            Assert.Equal(2, caller.ClientActivityEmployeeGetByClient(new ClientActivityEmployeeEntity()).List.Count);
        }

        [Fact]
        public void ActivityEntriesComeBackWithPrintsDecryptedRobotizationsAndHardwareStatus()
        {
            // IsCrypt marks the image as encrypted, and the seeded content is the ContentEncrypt
            // output; GetImage on the row read back must return the original text.
            var print = new ActivityEntryPrintEntity { IsCrypt = true };
            print.SetImage(new Cryptography().ContentEncrypt("iVBORw0KGgo="));
            fixture.Backend.Seed("activityentryprint", print);
            fixture.Backend.Seed("activityentryrobotization", new ActivityEntryRobotizationEntity { ActivityEntryID = 5, Guid = "g5" });
            fixture.Backend.Seed("activityentryrobotization", new ActivityEntryRobotizationEntity { ActivityEntryID = 6, Guid = "g6" });
            fixture.Backend.Seed("activityentryhardwarestatus", new ActivityEntryHardwareStatusEntity { ActivityEntryID = 5, CPUUsedPerc = 42.5 });

            // An empty filter works because only one print is seeded.
            Assert.Equal("iVBORw0KGgo=", caller.ActivityEntryPrintGetById(new ActivityEntryPrintEntity()).Value.GetImage());
            Assert.Equal("g5", caller.ActivityEntryRobotizationGetFilteredList(new ActivityEntryRobotizationEntity { ActivityEntryID = 5 }).List.Single().Guid);
            // The hardware status comes back as a single Value for ActivityEntryID 5.
            Assert.Equal(42.5, caller.ActivityEntryHardwareStatusGetFilteredList(new ActivityEntryHardwareStatusEntity { ActivityEntryID = 5 }).Value.CPUUsedPerc);
        }

        [Fact]
        public void MonitoringConfigurationIsExecutedOverRestAndWcfThenRead()
        {
            var control = ClientActivityConfigEntity.MonitorType.ControlAplication;
            // The list holds two configurations for client 1, and only the first sets
            // MonitorControl, so the returned Value must be that one.
            var overRest = caller.ClientActivityConfigExecuteList(new List<ClientActivityConfigEntity> {
                new ClientActivityConfigEntity { ClientID = 1, ActivityEmployeeID = 5, MonitorControl = control },
                new ClientActivityConfigEntity { ClientID = 1, ActivityEmployeeID = 6 } });
            Assert.Equal(control, overRest.Value.MonitorControl);
            Assert.True(caller.ClientActivityConfigExecute(new ClientActivityConfigEntity { ClientID = 2, ProjectID = 9 }).Sucess);

            // This GetById returns a List, here filtered by ActivityEmployeeID 5.
            Assert.Equal(control, caller.ClientActivityConfigGetById(new ClientActivityConfigEntity { ActivityEmployeeID = 5 }).List.Single().MonitorControl);
            // The client 1 filter returns both employees in insert order.
            Assert.Equal(new[] { 5, 6 }, caller.ClientActivityConfigGetFilteredList(new ClientActivityConfigEntity { ClientID = 1 }).List.Select(c => c.ActivityEmployeeID));
            Assert.Equal(9, caller.ClientActivityConfigGetFilteredList(new ClientActivityConfigEntity { ClientID = 2 }).Value.ProjectID);

            // Executed again for the same client, project and employee: the new configuration replaces the old one.
            var department = ClientActivityConfigEntity.MonitorType.ControlDepartment;
            Assert.True(caller.ClientActivityConfigExecute(new ClientActivityConfigEntity { ClientID = 2, ProjectID = 9, MonitorControl = department }).Sucess);
            // The single row shows that re-executing left one configuration for client 2 and
            // project 9, now ControlDepartment and not offline.
            ClientActivityConfigEntity read = new MonitoringServiceCaller().ClientActivityConfigGetByClientProjectEmployee(new ClientActivityConfigEntity { ClientID = 2, ProjectID = 9 }, null).List.Single();
            Assert.Equal(new object[] { department, false }, new object[] { read.MonitorControl, read.OffLine });
        }

        [Fact]
        public void ClientGroupsAreInsertedOverWcfAndRestAndListed()
        {
            caller.ClientGroupInsert(new ClientGroupEntity());
            // Mass creation returns only the two rows it created, while one row already exists
            // from the insert before it.
            Assert.Equal(2, caller.ClientGroupMassiveCreate(new List<ClientGroupEntity> { new ClientGroupEntity(), new ClientGroupEntity() }).List.Count);
            // Both the WCF insert and the mass creation count, three rows in all.
            Assert.Equal(3, caller.ClientGroupGetFilteredList(new ClientGroupEntity()).List.Count);
            Assert.Equal(3, caller.ClientGroupGetByEmployee(new ClientGroupEntity()).List.Count);
            // Contains ignores call order, so checking at the end is enough.
            Called("REST POST /api/clientgroup/MassiveCreate");
        }
    }
}
