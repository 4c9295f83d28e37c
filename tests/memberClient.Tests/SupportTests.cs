using System;
using System.IO;
using Xunit;

namespace memberClient.Tests
{
    public class SupportTests
    {
        [Fact]
        public void ConversionsGiveZeroFalseOrEmptyOnBadInput()
        {
            Assert.Equal(12, MyControl.ToInt(" 12 "));
            Assert.Equal(0, MyControl.ToInt("abc"));
            Assert.Equal(0, MyControl.ToInt(null));
            Assert.Equal(0.5, MyControl.ToDouble("0.5"));
            Assert.Equal(0, MyControl.ToDouble("x"));
            Assert.True(MyControl.ToBool("true"));
            Assert.True(MyControl.ToBool(1));
            Assert.False(MyControl.ToBool("no"));
            Assert.False(MyControl.ToBool(null));
            Assert.True(MyControl.IsNull("  "));
            Assert.True(MyControl.IsNull(null));
            Assert.False(MyControl.IsNull("0"));
            Assert.Equal("", MyControl.ToString(null));
            Assert.Equal(DateTime.MinValue, MyControl.ToDateTime("not a date"));
        }

        [Fact]
        public void SubstringCutsAPriceToTwoDecimalsWithoutRounding()
        {
            Assert.Equal("0.45", MyControl.Substring("0.4567", 2));
            Assert.Equal("3", MyControl.Substring("3", 2));
            Assert.Equal("1.5", MyControl.Substring("1.5", 2));
            Assert.Equal("", MyControl.Substring(null, 2));
        }

        [Fact]
        public void JavaTimeIsMillisecondsSince1970Utc()
        {
            DateTime local = MyControl.JavaTimeToDateTime(86400000L);
            Assert.Equal(new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc), local.ToUniversalTime());
        }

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

        [Fact]
        public void IniValuesAreReadBackAndReplaced()
        {
            IniControl.writeIni("oldName", "a.exe");
            IniControl.writeIni("newName", "new_a.exe");
            IniControl.writeIni("oldName", "b.exe");
            Assert.Equal("b.exe", IniControl.readIni("oldName"));
            Assert.Equal("new_a.exe", IniControl.readIni("newName"));
            Assert.Equal("", IniControl.readIni("missing"));
        }
    }
}
