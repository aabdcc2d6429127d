/*
 * Round-trips entities through DataContractSerializer and checks that each value comes back
 * unchanged: a comma-separated id list, a nested request's integer, a decimal total and an enum
 * value.
 */
using System.IO;
using System.Runtime.Serialization;
using ObdeTro.Core.Entity;
using ObdeTro.Core.Entity.VirtualDomain;
using Xunit;

namespace ObdeTro.Tests.Core
{
    // The entities are data contracts of the back end's WCF services: DataContractSerializer writes and reads them.
    public class DataContractTests
    {
        /// <summary>
        /// Writes the value into a memory stream and reads it back with the same serializer. The
        /// stream is rewound to 0 in between, because reading from its end would find no data.
        /// </summary>
        static T RoundTrip<T>(T value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void EntitiesWithComputedMembersAndIdListsKeepTheirDataThroughTheDataContractSerializer()
        {
            var install = new VDInstallEntity();
            install.ExtendedColumn.ActivityEmployeeIDList = "3,4";
            Assert.Equal("3,4", RoundTrip(install).ExtendedColumn.ActivityEmployeeIDList);
            Assert.Equal(90, RoundTrip(new JourneyEntity.JourneyExceptionRequest { AdditionalTime = 90 }).AdditionalTime);
            Assert.Equal(26.5m, RoundTrip(new ReportProjectEntity { TempoTotal = 26.5m }).TempoTotal);
            var translate = new ReportEntity.ReportTranslate { Type = ReportEntity.ReportTranslate.eType.Client };
            Assert.Equal(translate.Type, RoundTrip(translate).Type);
        }
    }
}
