/*
 * Account profile as shown to the user: name, balance, recharge and commission totals, points,
 * level name, the most numbers the account may hold at once, contact details and a payout account.
 */
namespace memberClient
{
    public class PersonalInfo
    {
        private string userName;
        /// <summary>
        /// The amounts are held as text exactly as received, so any arithmetic or comparison needs
        /// parsing first.
        /// </summary>
        private string userCoin;
        private string userTotalRecharge;
        private string userTotalCommission;
        private string userCommission;
        private string userIntegral;
        private string userLevelName;
        //最大接受的号码数
        private int maxMobileCount;
        private string qq;
        private string email;
        private string alipayAccount;
        private string alipayName;

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        /// <summary>
        /// 余额
        /// </summary>
        public string UserCoin
        {
            get { return userCoin; }
            set { userCoin = value; }
        }

        public string UserTotalRecharge
        {
            get { return userTotalRecharge; }
            set { userTotalRecharge = value; }
        }

        /// <summary>
        /// （余额）
        /// </summary>
        public string UserTotalCommission
        {
            get { return userTotalCommission; }
            set { userTotalCommission = value; }
        }

        /// <summary>
        /// 结算佣金
        /// </summary>
        public string UserCommission
        {
            get { return userCommission; }
            set { userCommission = value; }
        }

        /// <summary>
        /// 积分
        /// </summary>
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

        /// <summary>
        /// A plain int, 0 until set; nothing in this class enforces it against a count of held
        /// numbers.
        /// </summary>
        public int MaxMobileCount
        {
            get { return maxMobileCount; }
            set { maxMobileCount = value; }
        }

        public string Qq
        {
            get { return qq; }
            set { qq = value; }
        }

        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        /// <summary>
        /// AlipayAccount and AlipayName form a pair and are set separately; nothing here requires
        /// both.
        /// </summary>
        public string AlipayAccount
        {
            get { return alipayAccount; }
            set { alipayAccount = value; }
        }

        public string AlipayName
        {
            get { return alipayName; }
            set { alipayName = value; }
        }
    }
}
