/*
 * Calls public helpers directly, without the main window: the local project search, the favourite
 * checks, the log writer, the control delegate, and the code and filter converters. Most tests
 * build their own controls. The favourite test logs in and loads the projects first, and the
 * extraction tests leave a new default Setting in MyControl.mySetting.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace memberClient.Tests
{
    /// <summary>The first commit's public calls that no screen of Main makes in these forms.</summary>
    public class PublicCallTests
    {
        /// <summary>
        /// Builds a two-column list, name then id, with one item per row.
        /// </summary>
        private static ListView ProjectList(params string[][] rows)
        {
            ListView lv = new ListView();
            lv.Columns.Add("名称");
            lv.Columns.Add("ID");
            foreach (string[] row in rows) lv.Items.Add(new ListViewItem(row));
            return lv;
        }

        [Fact]
        public void SearchLocalProjectStepsThroughTheMatchesAndWraps()
        {
            // 'alpha' matches rows 0 and 2 whatever the case: two calls leave both selected, and
            // after the selection is cleared the next call wraps to row 0. The id '22' selects row
            // 1, and the button is enabled at the end.
            ListView lv = ProjectList(new[] { "ALPHA", "1" }, new[] { "BETA", "22" }, new[] { "ALPHA2", "3" });
            Button button = new Button();
            TextBox box = new TextBox { Text = "alpha" };
            ProjectServices.SearchLocalProject(lv, button, box);
            ProjectServices.SearchLocalProject(lv, button, box);
            Assert.True(lv.Items[0].Selected);
            Assert.True(lv.Items[2].Selected);
            lv.Items[0].Selected = lv.Items[2].Selected = false;
            ProjectServices.SearchLocalProject(lv, button, box);
            Assert.True(lv.Items[0].Selected);
            box.Text = "22";
            ProjectServices.SearchLocalProject(lv, button, box);
            Assert.True(lv.Items[1].Selected);
            Assert.True(button.Enabled);
        }

        [Fact]
        public void IsFavoriteAndOnlyShowFavoriteProjectReadTheLoadedProjects()
        {
            Ui.Reset();
            Ui.Login();
            ListView lv = new ListView();
            for (int i = 0; i < 7; i++) lv.Columns.Add("c" + i);
            // GetProjectInfoList loads the projects first; IsFavorite and OnlyShowFavoriteProject
            // then work from that load, so the order of these calls matters.
            var all = ProjectServices.GetProjectInfoList(lv, MyControl.myUserInfo.UserToken, "");
            ProjectInfo[] favourites = UserService.SearchProject(MyControl.myUserInfo.UserToken, "").Data;
            Assert.NotEmpty(favourites);
            Assert.True(ProjectServices.IsFavorite(favourites[0].ProjectId));
            Assert.False(ProjectServices.IsFavorite(-5));
            var only = ProjectServices.OnlyShowFavoriteProject(lv, true);
            Assert.Equal(favourites.Length, only.Count);
            // Every favourite row carries the favourite mark in column 5, and passing false
            // returns as many rows as were loaded.
            Assert.All(only, item => Assert.Equal("是", item.SubItems[5].Text));
            Assert.Equal(all.Count, ProjectServices.OnlyShowFavoriteProject(lv, false).Count);
        }

        [Fact]
        public void LogWriteWritesDailyFilesUntilStopped()
        {
            // Both writers put their lines in files named by today's date; after Stop and a pause,
            // a late write must not reach the file.
            string file = "SmsLog/" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
            LogWrite log = new LogWrite();
            string line = "sms " + Guid.NewGuid();
            log.WriteSmsLog(line);
            log.WriteStatusLog("status " + line);
            Assert.True(Ui.Until(() => File.Exists(file) && File.ReadAllText(file).Contains(line), 5000));
            Assert.True(Ui.Until(() => File.Exists("StatusLog/" + DateTime.Now.ToString("yyyyMMdd") + ".txt"), 5000));
            log.Stop();
            Ui.Pump(1500);
            string late = "late " + Guid.NewGuid();
            log.WriteSmsLog(late);
            Ui.Pump(2500);
            Assert.DoesNotContain(late, File.ReadAllText(file));
        }

        [Fact]
        public void ImplementGetControlDelegateReadsTopMost()
        {
            using (Form form = new Form())
            {
                // Names match whatever their case: set as TOPMOST, read as topmost; an unknown
                // name returns null.
                ControlDelegate.ImplementDelegate("TOPMOST", form, true);
                Assert.Equal(true, ControlDelegate.ImplementGetControlDelegate("topmost", form));
                Assert.Null(ControlDelegate.ImplementGetControlDelegate("other", form));
            }
        }

        [Fact]
        public void ListViewRowsAreAddedUpdatedByNumberAndRemoved()
        {
            ListView lv = new ListView();
            lv.Columns.Add("a"); lv.Columns.Add("b"); lv.Columns.Add("c");
            // The number is the first column and the key to a row: 1 with x, y and a third value
            // fills the row and drops the extra value, a null value keeps the old cell, so row 1
            // ends as 1, x, z. Row 2, given one value, has an empty third cell. A number alone
            // removes its row, and 'clear' empties the list.
            ControlDelegate.ImplementDelegate("listview", lv, 1, "x", "y", "ignored");
            ControlDelegate.ImplementDelegate("listview", lv, 2, "p");
            ControlDelegate.ImplementDelegate("listview", lv, 1, null, "z");
            Assert.Equal(new[] { "1", "x", "z" }, new[] { lv.Items[0].Text, lv.Items[0].SubItems[1].Text, lv.Items[0].SubItems[2].Text });
            Assert.Equal("", lv.Items[1].SubItems[2].Text);
            ControlDelegate.ImplementDelegate("listview", lv, 1);
            Assert.Single(lv.Items.Cast<ListViewItem>());
            ControlDelegate.ImplementDelegate("listview", lv, "clear");
            Assert.Empty(lv.Items);
        }

        [Fact]
        public void AutoExtractionTakesTheFirstRunOfFourToNineDigits()
        {
            MyControl.mySetting = new Setting();
            // Auto mode takes the first run of 4 to 9 digits: 12 is too short, so 345678 is taken;
            // a 10-digit run gives null, and so does blank text.
            Assert.Equal("345678", CodeServices.ExtractVerifyCode("ref 12, code 345678"));
            Assert.Null(CodeServices.ExtractVerifyCode("ref 12 and 1234567890"));
            Assert.Null(CodeServices.ExtractVerifyCode(" "));
        }

        [Fact]
        public void KeyExtractionTakesTheTextBetweenTheFirstMatchingKeys()
        {
            MyControl.mySetting = new Setting { IsAutoSmsKey = false };
            MyControl.mySetting.SmsKeyList.Add(new SmsKeyInfo { Number = 1, BeforeKey = "pin=", AfterKey = ";" });
            MyControl.mySetting.SmsKeyList.Add(new SmsKeyInfo { Number = 2, BeforeKey = "code:", AfterKey = "," });
            // Key rules take the text between a before key and an after key; in the second text
            // the pin rule, first both in the list and in the text, gives 'ab'.
            Assert.Equal("8841", CodeServices.ExtractVerifyCode("code:8841,valid."));
            Assert.Equal("ab", CodeServices.ExtractVerifyCode("pin=ab; code:8841,"));
            Assert.Null(CodeServices.ExtractVerifyCode("nothing here"));
            // Puts the default setting back for later tests.
            MyControl.mySetting = new Setting();
        }

        [Fact]
        public void FilterLabelsBecomeRequestValues()
        {
            // Filter labels become request values, and the no-limit entries give empty strings;
            // the province list has 32 entries starting with its placeholder.
            Assert.Equal("UNICOM", GetMobileServices.GetIsp("中国联通"));
            Assert.Equal("V", GetMobileServices.GetIsp("指定虚拟运营商"));
            Assert.Equal("", GetMobileServices.GetIsp("不限运营商"));
            Assert.Equal("exclude", GetMobileServices.GetIorE("排除区域"));
            Assert.Equal("", GetMobileServices.GetIorE("不限地区"));
            Assert.Equal("c", GetMobileServices.GetPorC("按市筛选"));
            Assert.Equal("选择省", ProvinceAndCity.getProvince()[0]);
            Assert.Equal(32, ProvinceAndCity.getProvince().Length);
            Assert.Equal("选择区域", ProvinceAndCity.getCity()[0]);
        }
    }
}
