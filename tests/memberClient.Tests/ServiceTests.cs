using System.Linq;
using Xunit;

namespace memberClient.Tests
{
    /// <summary>UserService against the in-process stand-in, one test per group of actions, then the rules the jobs rest on.</summary>
    public class ServiceTests
    {
        private static string Token { get { return MyControl.myUserInfo.UserToken; } }

        [Fact]
        public void ApiAddressTakesTheNewestClientApiAndTheRegisterUrl()
        {
            // The address list set in App.config, read once as the program does at start.
            Ui.Reset();
            Assert.True(Ui.Until(() => MyControl.getApiAddress.RegisterUrl != null));
            Assert.Equal(Ui.Base + "/api", MyControl.getApiAddress.ApiUrl);
            Assert.Equal(Ui.Base + "/register", MyControl.getApiAddress.RegisterUrl);
        }

        [Fact]
        public void LoginRefusesAWrongPasswordAndADisabledAccount()
        {
            Ui.Reset();
            Assert.Equal("000", UserService.Login("demo", "wrong").Code);
            Assert.Equal("032", UserService.Login("locked", "locked123").Code);
            UserInfo user = Ui.Login();
            Assert.Equal("10.00", user.UserCoin);
            Assert.Equal("5", user.MaxMobileCount);
            Assert.Equal("111", UserService.GetUserInfo(Token).Code);
            Assert.True(UserService.GetTimespan().Data.Time > 0);
        }

        [Fact]
        public void AnExpiredTokenGives003AndADisabledAccount032()
        {
            Ui.Reset();
            Ui.Login();
            Ui.Control("disableUser", "userName", "demo");
            Assert.Equal("032", UserService.GetUserInfo(Token).Code);
            Ui.Control("expireToken", "userName", "demo");
            Assert.Equal("003", UserService.GetUserInfo(Token).Code);
        }

        [Fact]
        public void ProjectsFavouritesAndAppliedProjects()
        {
            Ui.Reset();
            Ui.Login();
            Assert.Equal(6, UserService.GetProject(Token, "").Data.Length);
            Assert.Equal(new[] { 1002 }, UserService.GetProject(Token, "1002").Data.Select(p => p.ProjectId));
            Assert.Equal(new[] { 1001, 1003 }, UserService.SearchProject(Token, "").Data.Select(p => p.ProjectId));
            Assert.Equal("111", UserService.ChangeFavouriteProject(Token, "1", "1002").Code);
            Assert.Equal("111", UserService.ChangeFavouriteProject(Token, "2", "1001").Code);
            Assert.Equal(new[] { 1002, 1003 }, UserService.SearchProject(Token, "").Data.Select(p => p.ProjectId).OrderBy(i => i));
            Assert.Equal("111", UserService.AddProject(Token, "新项目", "http://127.0.0.1/", "说明").Code);
            ProjectInfo added = UserService.GetProject(Token, "新项目").Data.Single();
            Assert.Equal(2, added.ProjectStatus);
        }

        [Fact]
        public void RentedNumbersMatchTheCarrierVirtualAndLocationFilters()
        {
            Ui.Reset();
            Ui.Login();
            MobileInfo[] unicom = UserService.GetMobile(Token, "1001", 2, "", "UNICOM", -1, "", "", "").Data;
            Assert.All(unicom, m => Assert.StartsWith("186", m.Mobile));
            MobileInfo[] virtualOnly = UserService.GetMobile(Token, "1002", 1, "", "", 1, "", "", "").Data;
            Assert.StartsWith("170", virtualOnly.Single().Mobile);
            MobileInfo[] inBeijing = UserService.GetMobile(Token, "1003", 1, "", "", 0, "include", "p", "北京").Data;
            Assert.StartsWith("北京", inBeijing.Single().Location);
            Assert.False(inBeijing.Single().Mobile.StartsWith("170"));
            Assert.Equal("111", UserService.ReleaseAllMobile(Token).Code);
            MobileInfo[] notGuangdong = UserService.GetMobile(Token, "1001", 5, "", "", -1, "exclude", "p", "广东").Data;
            Assert.Equal(5, notGuangdong.Length);
            Assert.All(notGuangdong, m => Assert.DoesNotContain("广东", m.Location));
            Assert.Equal("111", UserService.ReleaseAllMobile(Token).Code);
            Assert.Equal("18900000001", UserService.GetMobile(Token, "1001", 1, "18900000001", "", -1, "", "", "").Data.Single().Mobile);
        }

        [Fact]
        public void RentingPastTheLimitGives202AndNothingMatchingGives000()
        {
            Ui.Reset();
            Ui.Login();
            Assert.Equal("202", UserService.GetMobile(Token, "1001,1002", 3, "", "", -1, "", "", "").Code);
            Assert.Equal("000", UserService.GetMobile(Token, "1001", 1, "19900000000", "", -1, "", "", "").Code);
            Assert.Equal(4, UserService.GetMobile(Token, "1001", 4, "", "", -1, "", "", "").Data.Length);
            Assert.Equal("202", UserService.GetMobile(Token, "1001", 2, "", "", -1, "", "", "").Code);
        }

        [Fact]
        public void ABlacklistedNumberIsReleasedAndNotRentedAgain()
        {
            Ui.Reset();
            Ui.Login();
            string mobile = UserService.GetMobile(Token, "1001", 1, "", "", -1, "", "", "").Data.Single().Mobile;
            Assert.Equal("111", UserService.AddBlackMobile(Token, 1001, mobile).Code);
            Assert.Equal("000", UserService.GetMobile(Token, "1001", 1, mobile, "", -1, "", "", "").Code);
            Assert.Equal("213", UserService.AddBlackMobile(Token, 1001, mobile).Code);
            Assert.Equal(mobile, UserService.GetMobile(Token, "1002", 1, mobile, "", -1, "", "", "").Data.Single().Mobile);
        }

        [Fact]
        public void AnSmsIsGivenAfterItArrivesAndChargedOnce()
        {
            Ui.Reset();
            Ui.Login();
            MobileInfo m = UserService.GetMobile(Token, "1001", 1, "", "", -1, "", "", "").Data.Single();
            Assert.Equal("100", UserService.GetCode(Token, "1001", m.Mobile).Code);
            Ui.Control("sendSms", "mobile", m.Mobile, "msg", "验证码 246810");
            Render<SmsResult> sms = UserService.GetCode(Token, "1001", m.Mobile);
            Assert.Equal("验证码 246810", sms.Data.Msg);
            UserService.GetCode(Token, "1001", m.Mobile);
            Assert.Equal("9.50", UserService.GetUserInfo(Token).Data.UserCoin);
            Pager<TransactionRecord> page = UserService.GetTransactionRecord(Token, 1).Data;
            Assert.Equal(13, page.TotalElements);
            Assert.Contains(m.Mobile, page.Content[0].CoinRemark);
        }

        [Fact]
        public void RecordsComeTenToAPageAndThePageIsKeptInRange()
        {
            Ui.Reset();
            Ui.Login();
            Pager<TransactionRecord> first = UserService.GetTransactionRecord(Token, 1).Data;
            Assert.Equal(10, first.Content.Count);
            Assert.Equal(2, first.TotalPages);
            Pager<TransactionRecord> last = UserService.GetUserRechargeRecord(Token, 9).Data;
            Assert.Equal(2, last.PageNumber);
            Assert.Equal(2, last.Content.Count);
        }

        [Fact]
        public void AnOrderStaysUnpaidUntilPaidAndATransferClaimCreditsNothing()
        {
            Ui.Reset();
            Ui.Login();
            RechargeInfo[] methods = UserService.GetRechargeInfo(Token).Data;
            Assert.Equal(new[] { "alipay1", "weixinpay1", "alipay2", "alipay3" }, methods.Select(r => r.PayTo));
            UserRechargeResult order = UserService.Recharge(Token, 4, "20").Data;
            Assert.Equal("000", UserService.GetAlipayResult(Token, order.OrderNumber).Code);
            Ui.Control("payOrder", "orderNumber", order.OrderNumber);
            Assert.Equal("111", UserService.GetAlipayResult(Token, order.OrderNumber).Code);
            Assert.Equal("30.00", UserService.GetUserInfo(Token).Data.UserCoin);
            Assert.Equal("000", UserService.ConfirmRecharge(Token, 1, " ").Code);
            Assert.Equal("111", UserService.ConfirmRecharge(Token, 1, "T100").Code);
            Assert.Equal("30.00", UserService.GetUserInfo(Token).Data.UserCoin);
        }

        [Fact]
        public void TheApiSwitchNeedsASafeQuestion()
        {
            Ui.Reset();
            Ui.Login();
            Assert.Equal("000", UserService.CheckSafeQuestion(Token).Code);
            Assert.Equal("000", UserService.ChangeApiStatus(Token, 1).Code);
            Question[] questions = UserService.GetSafeQuestion(Token).Data;
            Assert.Equal(3, questions.Length);
            Assert.Equal("000", UserService.SetSafeQuestion(Token, questions[0].QuestionId, "").Code);
            Assert.Equal("111", UserService.SetSafeQuestion(Token, questions[0].QuestionId, "答案").Code);
            Assert.Equal("111", UserService.CheckSafeQuestion(Token).Code);
            Assert.Equal("111", UserService.ChangeApiStatus(Token, 1).Code);
            Assert.Equal(1, UserService.GetUserInfo(Token).Data.ApiStatus);
        }

        [Fact]
        public void NoticesExclusivesAgentsDownloadsAndErrorUploads()
        {
            Ui.Reset();
            Ui.Login();
            Render<string> notice = UserService.GetNotice(Token, "1");
            Assert.Equal("平台公告", notice.Msg);
            Assert.Contains("<br/>", notice.Data);
            Assert.Equal(2, UserService.GetUserProjectExclusive(Token).Data.Length);
            Assert.Equal("111", UserService.ChangeUsePlatMobile(Token, "1").Code);
            Assert.Equal("1", UserService.GetUserInfo(Token).Data.UsePlatMobile);
            Assert.Equal("agent01", UserService.GetAgentList(Token).Data.Single().UserName);
            Assert.Empty(UserService.GetDownloadFileList(Token).Data);
            UserService.UploadErrorMessage(Token, "错误 & 详情");
            Assert.Equal("错误 & 详情", Ui.Server.ErrorMessages.Single());
        }
    }
}
