/*
 * One project entry used in lists and search: name, id, price, remarks, type, favourite flag,
 * status and website. It also exposes a display name built from these.
 */
using System;

namespace memberClient
{
    [Serializable]
    public class ProjectInfo
    {
        private string _projectName;
        private int _projectId;
        private string _projectPrice;
        private string _projectRemark;
        private int _projectType;
        private int projectStatus;
        private string _website;
        private int _isFavorite;
        private string _remark;

        /// <summary>
        /// Id 0 returns the bare name. Any other id gives "[id]name(price元)", so id 12, name "Demo"
        /// and price "0.5" show as "[12]Demo(0.5元)"; the price is inserted as text, so a null price
        /// shows as "()".
        /// </summary>
        public string ShowProjectName
        {
            get
            {
                if (_projectId == 0)
                {
                    return _projectName;
                }
                else
                {
                    return "[" + _projectId + "]" + _projectName + "(" + _projectPrice + "元)";
                }
            }
        }
        public string ProjectName
        {
            get { return _projectName; }
            set { _projectName = value; }
        }

        public int ProjectId
        {
            get { return _projectId; }
            set { _projectId = value; }
        }

        public string ProjectPrice
        {
            get { return _projectPrice; }
            set { _projectPrice = value; }
        }

        public string ProjectRemark
        {
            get { return _projectRemark; }
            set { _projectRemark = value; }
        }

        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }



        #region 搜索项目参数
        //0专属项目，1定制项目
        public int ProjectType
        {
            get { return _projectType; }
            set { _projectType = value; }
        }

        /// <summary>
        /// An int rather than a bool; nothing here limits it to two values.
        /// </summary>
        public int IsFavorite
        {
            get { return _isFavorite; }
            set { _isFavorite = value; }
        }

        public int ProjectStatus
        {
            get { return projectStatus; }
            set { projectStatus = value; }
        }

        public string Website
        {
            get { return _website; }
            set { _website = value; }
        }
        #endregion
    }
}
