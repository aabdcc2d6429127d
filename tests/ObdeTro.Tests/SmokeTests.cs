using ObdeTro.Core.Security;
using Xunit;

namespace ObdeTro.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void RoundTrip()
        {
            Assert.Equal("abc", new Cryptography().ContentDecrypt(new Cryptography().ContentEncrypt("abc")));
        }
    }
}
