using Xunit;

namespace memberClient.Tests
{
    /// <summary>The address lookup that start rests on, against the in-process stand-in.</summary>
    public class ServiceTests
    {
        [Fact]
        public void ApiAddressTakesTheNewestClientApiAndTheRegisterUrl()
        {
            // The address list set in App.config, read once as the program does at start.
            Ui.Reset();
            Assert.True(Ui.Until(() => MyControl.getApiAddress.RegisterUrl != null));
            Assert.Equal(Ui.Base + "/api", MyControl.getApiAddress.ApiUrl);
            Assert.Equal(Ui.Base + "/register", MyControl.getApiAddress.RegisterUrl);
        }
    }
}
