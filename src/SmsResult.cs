/*
 * Holds one received message with the project id it belongs to; all three values are set
 * separately and start unset.
 */
namespace memberClient
{
    public class SmsResult
    {
        private int projectId;
        private string mobile;
        private string msg;

        public int ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }
        /// <summary>
        /// 接受短信的手机号码
        /// </summary>
        public string Mobile
        {
            get { return mobile; }
            set { mobile = value; }
        }
        /// <summary>
        /// 短信内容
        /// </summary>
        public string Msg
        {
            get { return msg; }
            set { msg = value; }
        }
    }
}
