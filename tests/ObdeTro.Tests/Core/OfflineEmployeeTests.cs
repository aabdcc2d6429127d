/*
 * Checks that an employee saved to aee/emp.xml.pt in the working directory loads back with its
 * fields, client id and nested journey. It also checks that Load returns its own argument when no
 * file exists.
 */
using System;
using System.IO;
using ObdeTro.Core.Entity;
using Xunit;

namespace ObdeTro.Tests.Core
{
    // Job 8: the employee's offline copy (aee/emp.xml.pt in the current directory).
    public class OfflineEmployeeTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so calling Dispose here removes a leftover aee
        /// folder before each test as well as after it.
        /// </summary>
        public OfflineEmployeeTests() { Dispose(); }

        public void Dispose()
        {
            if (Directory.Exists("aee"))
                Directory.Delete("aee", true);
        }

        [Fact]
        public void SaveThenLoad_GivesTheEmployeeBack()
        {
            var saved = new ActivityEmployeeEntity { ActivityEmployeeID = 42, Login = "DOM\\JOE", Name = "Joe", Email = "joe@x.com", StatusID = 2 };
            saved.ExtendedColumn.ClientID = 7;
            saved.ExtendedColumn.Journey = new JourneyEntity { StartTime = TimeSpan.FromHours(22), EndTime = TimeSpan.FromHours(6), AmountLunch = 30 };
            saved.Save();

            var loaded = ActivityEmployeeEntity.Load(null);

            Assert.True(File.Exists("aee/emp.xml.pt"));
            Assert.Equal(new object[] { 42, "DOM\\JOE", "Joe", "joe@x.com", 2, 7 },
                new object[] { loaded.ActivityEmployeeID, loaded.Login, loaded.Name, loaded.Email, loaded.StatusID, loaded.ClientID });
            // 7.5 is the overnight 22 to 6 journey less 30 minutes, so the nested journey came
            // back intact.
            Assert.Equal(7.5, loaded.ExtendedColumn.Journey.WorkDayHours);
        }

        [Fact]
        public void Load_WithoutFile_ReturnsItsArgument()
        {
            var fallback = new ActivityEmployeeEntity { ActivityEmployeeID = 5 };

            Assert.Same(fallback, ActivityEmployeeEntity.Load(fallback));
        }
    }
}
