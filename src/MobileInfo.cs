/*
 * Tracks one rented mobile number: its number and project id, the location, a get count, the last
 * message text, and three timestamps.
 */
using System;

namespace memberClient
{
    public class MobileInfo
    {
        private int number;
        private int projectId;
        private string mobile;
        private string location;
        private int getCount;
        private string msg;
        private DateTime getMobileTime;
        private DateTime firstGetCodeTime;
        private DateTime lastGetCodeTime;
        /// <summary>
        /// All three timestamps start at the local time of construction, each read separately, so
        /// they can differ by a few ticks. GetCount stays 0 and Msg and Location stay null until
        /// set.
        /// </summary>
        public MobileInfo()
        {
            firstGetCodeTime = DateTime.Now;
            lastGetCodeTime = DateTime.Now;
            getMobileTime = DateTime.Now;
        }

        public int Number
        {
            get { return number; }
            set { number = value; }
        }

        public int ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }

        public string Mobile
        {
            get { return mobile; }
            set { mobile = value; }
        }

        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        public int GetCount
        {
            get { return getCount; }
            set { getCount = value; }
        }

        public DateTime FirstGetCodeTime
        {
            get { return firstGetCodeTime; }
            set { firstGetCodeTime = value; }
        }

        public DateTime LastGetCodeTime
        {
            get { return lastGetCodeTime; }
            set { lastGetCodeTime = value; }
        }

        public string Msg
        {
            get { return msg; }
            set { msg = value; }
        }

        public DateTime GetMobileTime
        {
            get { return getMobileTime; }
            set { getMobileTime = value; }
        }
    }
}
