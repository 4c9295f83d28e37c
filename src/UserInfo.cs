/*
 * The logged-in account as the platform reports it: token, name, balance, points, level, number
 * limit, API switch, window title, the platform-number switch and the newest client version.
 */
namespace memberClient
{
    /// <summary>
    /// MyControl.myUserInfo holds the current account; Json.NET fills it from the Data of a Login
    /// or GetUserInfo reply.
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// A null or blank token makes MyControl.IsLogin false; every UserService call except Login
        /// and GetTimespan sends it.
        /// </summary>
        private string userToken;
        private string userName;
        private string userCoin;
        private string userIntegral;
        private string userLevelName;
        /// <summary>
        /// Kept as a string too; MyControl.ToInt gives 0 when it is blank or not a whole number.
        /// </summary>
        private string maxMobileCount;
        /// <summary>
        /// The one numeric field; UserService.ChangeApiStatus sends a new value as an int.
        /// </summary>
        private int apiStatus;
        private string clientTitle;
        /// <summary>
        /// Changed on the platform through UserService.ChangeUsePlatMobile, which sends the text
        /// exactly as given.
        /// </summary>
        private string usePlatMobile;
        /// <summary>
        /// Separate from MyControl.clientVersion, which is the running client's own version text.
        /// </summary>
        private string clientVersion;

        public string UserToken
        {
            get { return userToken; }
            set { userToken = value; }
        }

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        public string UserCoin
        {
            get { return userCoin; }
            set { userCoin = value; }
        }

        public string UserIntegral
        {
            get { return userIntegral; }
            set { userIntegral = value; }
        }

        public string UserLevelName
        {
            get { return userLevelName; }
            set { userLevelName = value; }
        }

        public string MaxMobileCount
        {
            get { return maxMobileCount; }
            set { maxMobileCount = value; }
        }
        /// <summary>
        /// 0关闭,1打开
        /// </summary>
        public int ApiStatus
        {
            get { return apiStatus; }
            set { apiStatus = value; }
        }

        public string ClientTitle
        {
            get { return clientTitle; }
            set { clientTitle = value; }
        }
        /// <summary>
        /// "1" 使用平台号码
        /// </summary>
        public string UsePlatMobile
        {
            get { return usePlatMobile; }
            set { usePlatMobile = value; }
        }

        public string ClientVersion
        {
            get { return clientVersion; }
            set { clientVersion = value; }
        }
    }
}
