/*
 * One line of the account's transaction history: a row number, a remark giving the type, an amount
 * and a time.
 */
namespace memberClient
{
    public class TransactionRecord
    {
        private int rowNumber;
        private string coinRemark;
        /// <summary>
        /// The amount and time are text as received; sorting or totalling them needs parsing.
        /// </summary>
        private string coin;
        private string addTime;
        /// <summary>
        /// 编号
        /// </summary>
        public int RowNumber
        {
            get { return rowNumber; }
            set { rowNumber = value; }
        }
        /// <summary>
        /// 备注（交易类型）
        /// </summary>
        public string CoinRemark
        {
            get { return coinRemark; }
            set { coinRemark = value; }
        }
        /// <summary>
        /// 交易金额
        /// </summary>
        public string Coin
        {
            get { return coin; }
            set { coin = value; }
        }
        /// <summary>
        /// 交易时间
        /// </summary>
        public string AddTime
        {
            get { return addTime; }
            set { addTime = value; }
        }
    }
}
