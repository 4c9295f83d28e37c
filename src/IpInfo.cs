/*
 * Pairs an IP address with the time it was added; both are plain strings with no parsing.
 */
namespace memberClient
{
    public class IpInfo
    {
        private string ipAddress;
        private string addTime;
        public string IpAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }

        public string AddTime
        {
            get { return addTime; }
            set { addTime = value; }
        }
	
    }
}
