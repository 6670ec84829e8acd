using System;
using Xunit;

namespace AppShareLibrary.Tests
{
    public class UtilityTests
    {
        /// <summary>
        /// The host is the text between "//" and the next "/"
        /// </summary>
        [Theory]
        [InlineData("http://server01:8080/App/Service.svc", "server01:8080")]
        [InlineData("http://server01:8080", "server01:8080")]
        [InlineData("server01/App/Service.svc", "")]
        public void GetHostUrl_ReturnsTheHost(string url, string expected)
        {
            Assert.Equal(expected, Utility.GetHostUrl(url));
        }

        /// <summary>
        /// The url keeps its own host unless the program is network deployed; then only the
        /// host takes the deployment's
        /// </summary>
        [Fact]
        public void GetTargetServiceReferenceUrl_TakesTheDeploymentsHost()
        {
            string url = "http://app01/app01/Service.svc";
            Assert.Equal(url, Utility.GetTargetServiceReferenceUrl(url));

            Environment.SetEnvironmentVariable("CLICKONCE_UPDATE_LOCATION", "http://deploy01/ScanList/ScanList.application");
            try
            {
                Assert.Equal("http://deploy01/app01/Service.svc", Utility.GetTargetServiceReferenceUrl(url));
                Assert.Equal("app01/Service.svc", Utility.GetTargetServiceReferenceUrl("app01/Service.svc"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("CLICKONCE_UPDATE_LOCATION", null);
            }
        }
    }
}
