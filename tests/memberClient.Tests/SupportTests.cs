using System.IO;
using Xunit;

namespace memberClient.Tests
{
    public class SupportTests
    {
        [Fact]
        public void SettingsRoundTripAndAMissingFileReadsAsNull()
        {
            File.Delete("setting.dat");
            Assert.Null(MyControl.ReadData());
            MyControl.mySetting = new Setting();
            MyControl.mySetting.MaxGetCodeMinute = 7;
            MyControl.mySetting.SmsKeyList.Add(new SmsKeyInfo { Number = 1, BeforeKey = "码", AfterKey = "," });
            MyControl.SaveData();
            Setting read = (Setting)MyControl.ReadData();
            Assert.Equal(7, read.MaxGetCodeMinute);
            Assert.Equal("码", read.SmsKeyList[0].BeforeKey);
            File.WriteAllText("setting.dat", "broken");
            Assert.Null(MyControl.ReadData());
            File.Delete("setting.dat");
        }
    }
}
