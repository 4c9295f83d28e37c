/*
 * One withdrawal record: request time, amount, payout account and name, audit time, numeric status
 * with its text, and a remark.
 */
namespace memberClient
{
    public class UserCashRecord
    {
        private string addTime;
        /// <summary>
        /// The amount and both times are text, not numbers or dates, so any arithmetic or ordering
        /// needs parsing first.
        /// </summary>
        private string withdrawalsCoin;
        private string alipayAccount;
        private string alipayName;
        private string auditTime;
        /// <summary>
        /// The numeric status and CoinStatusRemark are set separately; nothing here keeps them
        /// consistent.
        /// </summary>
        private int coinStatus;
        private string coinStatusRemark;
        private string remark;

        public string AddTime
        {
            get { return addTime; }
            set { addTime = value; }
        }

        public string WithdrawalsCoin
        {
            get { return withdrawalsCoin; }
            set { withdrawalsCoin = value; }
        }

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

        public string AuditTime
        {
            get { return auditTime; }
            set { auditTime = value; }
        }

        public int CoinStatus
        {
            get { return coinStatus; }
            set { coinStatus = value; }
        }

        public string CoinStatusRemark
        {
            get { return coinStatusRemark; }
            set { coinStatusRemark = value; }
        }

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
    }
}
