using System;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Security.Common;
using Xunit;

namespace Program.Tests.Runtime
{
    public class AdfsAddressTests
    {
        [Fact]
        public void AddressWithoutSchemeIsReachedOverHttpsAndOnlyHttpSchemesAreTaken()
        {
            VGAdfsAuthenticateService service = new VGAdfsAuthenticateService { TimeoutMilliseconds = 2000 };

            // An address without a scheme gets https, as the error message shows.
            // TimeoutMilliseconds bounds the wait for the unreachable host.
            VGInvalidOperationException unreachable = Assert.Throws<VGInvalidOperationException>(() => service.CheckRelayingPartyService("127.0.0.1:1/adfs/ls"));
            Assert.Contains("https://127.0.0.1:1/adfs/ls", unreachable.Message);
            // Non-http schemes and blank addresses throw ArgumentException.
            Assert.Throws<ArgumentException>(() => service.CheckAdfsService("ftp://127.0.0.1/adfs"));
            Assert.Throws<ArgumentException>(() => service.CheckAdfsService(" "));
        }
    }
}
