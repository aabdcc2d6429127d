using System;
using ObdeTro.Core.Entity.Utils;
using Xunit;

namespace ObdeTro.Tests.Core
{
    // Job 5: version deprecation.
    public class MonitorInfoTests
    {
        [Fact]
        public void Deprecated_UpToAndIncludingTheLastOldVersion()
        {
            Assert.True(new MonitorInfo { MonitorVersion = new Version(1, 1, 4, 62) }.IsMonitorDeprecated());
            Assert.False(new MonitorInfo { MonitorVersion = new Version(1, 1, 4, 63) }.IsMonitorDeprecated());
            Assert.True(new MonitorInfo { CoreVersion = new Version(1, 1, 2, 19) }.IsCoreDeprecated());
            Assert.False(new MonitorInfo { CoreVersion = new Version(1, 1, 3, 0) }.IsCoreDeprecated());
        }
    }
}
