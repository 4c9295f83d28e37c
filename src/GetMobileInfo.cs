/*
 * Collects options for requesting a mobile number: ids, phone type, a specific mobile, location
 * matching, level and location, a size and Vno.
 */
namespace memberClient
{
    public class GetMobileInfo
    {
        private string ids;
        private string phoneType;
        private int vno;
        private string mobile;
        private string locationMatching;
        private string locationLevel;
        private string location;
        private int size;

        /// <summary>
        /// Every string starts empty rather than null, so readers get empty text without a null
        /// check. Vno starts at -1 instead of 0, and Size starts at 0.
        /// </summary>
        public GetMobileInfo()
        {
            vno = -1;
            ids = "";
            phoneType = "";
            mobile = "";
            locationMatching = "";
            locationLevel = "";
            location = "";
            size = 0;
        }

        public string Ids
        {
            get { return ids; }
            set { ids = value; }
        }

        public string PhoneType
        {
            get { return phoneType; }
            set { phoneType = value; }
        }

        public string Mobile
        {
            get { return mobile; }
            set { mobile = value; }
        }

        public string LocationMatching
        {
            get { return locationMatching; }
            set { locationMatching = value; }
        }

        public string LocationLevel
        {
            get { return locationLevel; }
            set { locationLevel = value; }
        }

        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        public int Size
        {
            get { return size; }
            set { size = value; }
        }
        /// <summary>
        /// 虚拟号段
        /// </summary>
        public int Vno
        {
            get { return vno; }
            set { vno = value; }
        }
	
    }
}
