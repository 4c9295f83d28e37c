/*
 * Calls the platform's API: each method posts "action=NAME&token=...&..." with the values
 * URL-encoded to MyControl.getApiAddress.ApiUrl and reads the reply as a Render of its data. A
 * failed call or a reply that cannot be read gives null. Values are escaped with Uri, not System.Web,
 * whose loading under Mono hides the appSettings from later reads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;

namespace memberClient
{
    internal static class UserService
    {
        /// <summary>
        /// pars holds name and value in turn: Post&lt;string&gt;("getNotice", "token", t, "type", "1").
        /// </summary>
        private static Render<T> Post<T>(string action, params object[] pars)
        {
            // Any exception, whether from building the body, the HTTP call or the JSON parse, ends
            // in null, so callers must check for null before reading Code.
            try
            {
                StringBuilder data = new StringBuilder("action=" + action);
                // The loop stops before a name without a value, so an odd trailing element is
                // dropped. For example, ("token", "a b", "type", 1) gives "&token=a%20b&type=1".
                for (int i = 0; i + 1 < pars.Length; i += 2)
                {
                    // Only the values are escaped; the names are appended as they are. A null
                    // value becomes an empty text through MyControl.ToString, so ("mobile", null)
                    // gives "&mobile=".
                    data.Append("&" + pars[i] + "=" + Uri.EscapeDataString(MyControl.ToString(pars[i + 1])));
                }
                // MyControl.getApiAddress must be set before any call; if it is null, the
                // exception is caught and the call returns null.
                string result = HttpHelper.SendPost(MyControl.getApiAddress.ApiUrl, data.ToString());
                // A null, empty or blank reply gives null rather than a Render with empty fields.
                if (MyControl.IsNull(result)) return null;
                // T must match the shape of the reply's data; a mismatch can throw inside
                // Json.NET, and that also ends as null.
                return JsonConvert.DeserializeObject<Render<T>>(result);
            }
            catch
            {
                return null;
            }
        }

        public static Render<UserInfo> Login(string userName, string password)
        {
            // Sends no token, since the token only arrives in the returned UserInfo.
            return Post<UserInfo>("login", "userName", userName, "password", password);
        }

        public static Render<UserInfo> GetUserInfo(string token)
        {
            return Post<UserInfo>("getUserInfo", "token", token);
        }

        public static Render<Timespan> GetTimespan()
        {
            // Sends only the action and no token, so it can run before login.
            return Post<Timespan>("getTimespan");
        }

        public static Render<ProjectInfo[]> GetProject(string token, string keyword)
        {
            return Post<ProjectInfo[]>("getProject", "token", token, "keyword", keyword);
        }

        public static Render<ProjectInfo[]> SearchProject(string token, string keyword)
        {
            return Post<ProjectInfo[]>("searchProject", "token", token, "keyword", keyword);
        }

        /// <param name="modifyType">1增加,2删除</param>
        public static Render<string> ChangeFavouriteProject(string token, string modifyType, string pids)
        {
            // pids travels as one escaped value, so a separator inside it is encoded too: "1,2" is
            // sent as "1%2C2".
            return Post<string>("changeFavouriteProject", "token", token, "modifyType", modifyType, "pids", pids);
        }

        public static Render<string> AddProject(string token, string projectName, string website, string remark)
        {
            return Post<string>("addProject", "token", token, "projectName", projectName, "website", website, "remark", remark);
        }

        public static Render<MobileInfo[]> GetMobile(string token, string ids, int size, string mobile, string phoneType, int vno, string locationMatching, string locationLevel, string location)
        {
            // The ints size and vno are turned into text, so 10 becomes "10". Null text filters
            // are still sent, as empty values, rather than left out.
            return Post<MobileInfo[]>("getMobile", "token", token, "ids", ids, "size", size, "mobile", mobile, "phoneType", phoneType, "vno", vno,
                "locationMatching", locationMatching, "locationLevel", locationLevel, "location", location);
        }

        public static Render<SmsResult> GetCode(string token, string projectId, string mobile)
        {
            return Post<SmsResult>("getCode", "token", token, "projectId", projectId, "mobile", mobile);
        }

        public static Render<string> AddBlackMobile(string token, int projectId, string mobile)
        {
            // projectId is an int here, while GetCode takes it as a string; both end up as the
            // same digits in the body.
            return Post<string>("addBlackMobile", "token", token, "projectId", projectId, "mobile", mobile);
        }

        public static Render<string> ReleaseAllMobile(string token)
        {
            return Post<string>("releaseAllMobile", "token", token);
        }

        public static Render<Pager<TransactionRecord>> GetTransactionRecord(string token, int pageNumber)
        {
            // Each call returns one Pager page of records for the given pageNumber.
            return Post<Pager<TransactionRecord>>("getTransactionRecord", "token", token, "pageNumber", pageNumber);
        }

        public static Render<Pager<TransactionRecord>> GetUserRechargeRecord(string token, int pageNumber)
        {
            return Post<Pager<TransactionRecord>>("getUserRechargeRecord", "token", token, "pageNumber", pageNumber);
        }

        public static Render<string> GetNotice(string token, string type)
        {
            return Post<string>("getNotice", "token", token, "type", type);
        }

        public static Render<string> ChangeApiStatus(string token, int apiStatus)
        {
            return Post<string>("changeApiStatus", "token", token, "apiStatus", apiStatus);
        }

        public static Render<string> CheckSafeQuestion(string token)
        {
            return Post<string>("checkSafeQuestion", "token", token);
        }

        public static Render<Question[]> GetSafeQuestion(string token)
        {
            return Post<Question[]>("getSafeQuestion", "token", token);
        }

        public static Render<string> SetSafeQuestion(string token, int questionId, string answer)
        {
            // The answer is sent as given; SafeQuestionForm trims it before calling.
            return Post<string>("setSafeQuestion", "token", token, "questionId", questionId, "answer", answer);
        }

        public static Render<ProjectExclusive[]> GetUserProjectExclusive(string token)
        {
            return Post<ProjectExclusive[]>("getUserProjectExclusive", "token", token);
        }

        public static Render<string> ChangeUsePlatMobile(string token, string usePlatMobile)
        {
            return Post<string>("changeUsePlatMobile", "token", token, "usePlatMobile", usePlatMobile);
        }

        public static Render<RechargeInfo[]> GetRechargeInfo(string token)
        {
            return Post<RechargeInfo[]>("getRechargeInfo", "token", token);
        }

        public static Render<UserRechargeResult> Recharge(string token, int payNumber, string amount)
        {
            // amount travels as text, so the caller's exact form, such as "10.50", reaches the
            // platform unchanged.
            return Post<UserRechargeResult>("recharge", "token", token, "payNumber", payNumber, "amount", amount);
        }

        public static Render<UserRechargeResult> GetAlipayResult(string token, string orderNumber)
        {
            // Looks up an order made by Recharge by its OrderNumber and reads the reply as the
            // same UserRechargeResult shape.
            return Post<UserRechargeResult>("getAlipayResult", "token", token, "orderNumber", orderNumber);
        }

        public static Render<string> ConfirmRecharge(string token, int payNumber, string transferNumber)
        {
            return Post<string>("confirmRecharge", "token", token, "payNumber", payNumber, "transferNumber", transferNumber);
        }

        public static Render<PersonalInfo[]> GetAgentList(string token)
        {
            return Post<PersonalInfo[]>("getAgentList", "token", token);
        }

        public static Render<List<DownloadInfo>> GetDownloadFileList(string token)
        {
            // Reads a List rather than an array like the other list calls; Json.NET fills either
            // from a JSON array.
            return Post<List<DownloadInfo>>("getDownloadFileList", "token", token);
        }

        public static Render<string> UploadErrorMessage(string token, string message)
        {
            // The texts queued by MyControl.AddErrorMessage are whole exception strings, stack
            // traces included. Each is escaped whole into the body, so a long trace makes a long
            // POST.
            return Post<string>("uploadErrorMessage", "token", token, "message", message);
        }
    }
}
