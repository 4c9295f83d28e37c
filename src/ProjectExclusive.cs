/*
 * Describes one project offered to the user: code, id, name, two prices, a status text and a
 * numeric status.
 */
namespace memberClient
{
    public class ProjectExclusive
    {
        private string projectCode;
        private int projectId;
        private string projectName;
        /// <summary>
        /// Both prices are text, not numbers, so comparing or summing them needs parsing.
        /// </summary>
        private string projectPrice;
        private string projectCpPrice;
        /// <summary>
        /// 不提供状态
        /// </summary>
        private string mobileStatus;
        /// <summary>
        /// Unlike MobileStatus, this status is an int; nothing here gives its values a meaning.
        /// </summary>
        private int projectStatus;
        public string ProjectCode
        {
            get { return projectCode; }
            set { projectCode = value; }
        }

        public int ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }

        public string ProjectName
        {
            get { return projectName; }
            set { projectName = value; }
        }

        public string ProjectPrice
        {
            get { return projectPrice; }
            set { projectPrice = value; }
        }

        public string ProjectCpPrice
        {
            get { return projectCpPrice; }
            set { projectCpPrice = value; }
        }

        public string MobileStatus
        {
            get { return mobileStatus; }
            set { mobileStatus = value; }
        }

        public int ProjectStatus
        {
            get { return projectStatus; }
            set { projectStatus = value; }
        }
    }
}
