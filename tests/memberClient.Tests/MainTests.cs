using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace memberClient.Tests
{
    /// <summary>The jobs of the main window, driven through its own controls.</summary>
    public class MainTests
    {
        [Fact]
        public void StartShowsLoginThenTheAccountInTheStatusBar()
        {
            Ui.Reset();
            Main main = Ui.StartMain();
            try
            {
                Assert.Equal("demo", Ui.Get<ToolStripStatusLabel>(main, "toolStripStatusLabelUserName").Text);
                Assert.Equal("10.00", Ui.Get<ToolStripStatusLabel>(main, "toolStripStatusLabelUserCoin").Text);
                Assert.Equal("5", Ui.Get<ToolStripStatusLabel>(main, "toolStripStatusLabelmaxMobileCount").Text);
                Assert.False(string.IsNullOrEmpty(Ui.Get<ToolStripStatusLabel>(main, "toolStripStatusLabelUserLevelName").Text));
                Assert.Equal(MyControl.myUserInfo.ClientTitle, main.Text);
                Assert.Equal("http://127.0.0.1:" + Ui.Port + "/api", MyControl.getApiAddress.ApiUrl);
                Assert.True(Ui.Until(() => Ui.Get<Label>(main, "labelTitle").Text == "平台公告"));
            }
            finally { Ui.Stop(main); }
        }
    }
}
