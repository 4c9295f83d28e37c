/*
 * One recharge option: where and how to pay, a title and status, the receiving name, account and
 * image URL, amount limits, tips, four free remarks and a group name.
 */
namespace memberClient
{
    public class RechargeInfo
    {
        private string groupName;

        private string payTo;
        private int payNumber;
        private string payTitle;
        private int payStatus;
        private string rechargeName;
        private string rechargeAccount;
        private string rechargeImageUrl;
        /// <summary>
        /// The limits are text, so checking an amount against them needs parsing first; both start
        /// as null.
        /// </summary>
        private string minAmount;
        private string maxAmount;
        private string tips;
        /// <summary>
        /// Remark1 to Remark4 are untyped extra text with no meaning given in this code.
        /// </summary>
        private string remark1;
        private string remark2;
        private string remark3;
        private string remark4;

        /// <summary>
        /// Only the name and account start as empty text; every other string starts as null and the
        /// ints start at 0.
        /// </summary>
        public RechargeInfo()
        {
            rechargeName = "";
            rechargeAccount = "";
        }

        public string PayTo
        {
            get { return payTo; }
            set { payTo = value; }
        }

        public int PayNumber
        {
            get { return payNumber; }
            set { payNumber = value; }
        }

        public string PayTitle
        {
            get { return payTitle; }
            set { payTitle = value; }
        }

        public int PayStatus
        {
            get { return payStatus; }
            set { payStatus = value; }
        }

        public string RechargeName
        {
            get { return rechargeName; }
            set { rechargeName = value; }
        }

        public string RechargeAccount
        {
            get { return rechargeAccount; }
            set { rechargeAccount = value; }
        }

        public string RechargeImageUrl
        {
            get { return rechargeImageUrl; }
            set { rechargeImageUrl = value; }
        }

        public string MinAmount
        {
            get { return minAmount; }
            set { minAmount = value; }
        }

        public string MaxAmount
        {
            get { return maxAmount; }
            set { maxAmount = value; }
        }

        public string Tips
        {
            get { return tips; }
            set { tips = value; }
        }

        public string Remark1
        {
            get { return remark1; }
            set { remark1 = value; }
        }

        public string Remark2
        {
            get { return remark2; }
            set { remark2 = value; }
        }

        public string Remark3
        {
            get { return remark3; }
            set { remark3 = value; }
        }

        public string Remark4
        {
            get { return remark4; }
            set { remark4 = value; }
        }

        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }
    }
}
