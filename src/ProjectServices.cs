/*
 * Loads the project list from UserService, keeps it in the static cache _allProject, and turns
 * projects into ListView rows. Display, favourite filtering, sorting, favourite lookup and
 * favourite changes all work on that cache and do not call the service again. GetProjectInfoList
 * must therefore run first for them to show anything; until then the cache is an empty array.
 * SearchProject asks the service directly and returns an array with a header row, without touching
 * the cache. SearchLocalProject walks the rows already in a ListView and remembers where it
 * stopped, so repeated clicks step through the matches.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
namespace memberClient
{
    public class ProjectServices
    {
        /// <summary>
        /// Shared by all the static methods. It starts empty, so loops over it do nothing before
        /// the first load.
        /// </summary>
        private static ProjectInfo[] _allProject = new ProjectInfo[0];
        /// <summary>
        /// Returns an empty list and leaves the cache unchanged when the reply is missing, carries
        /// code 000 or has no data. Otherwise the data replaces the cache and ShowProject turns it
        /// into rows, which are returned but not added to the ListView.
        /// </summary>
        public static List<ListViewItem> GetProjectInfoList(ListView listViewProject, string token, string keyword)
        {
            var itemList = new List<ListViewItem>();
            var response = UserService.GetProject(token, keyword);
            if (response == null)
            {
                return itemList;
            }
            if (response.Code == "000")
            {
                return itemList;
            }
            ProjectInfo[] proList = response.Data;
            if (proList == null)
            {
                return itemList;
            }
            _allProject = proList;
            itemList = ShowProject(listViewProject, proList);
            return itemList;
        }
        /// <summary>
        /// Index of the row just after the last local match. It is kept between calls so the next
        /// search continues from there.
        /// </summary>
        private static int _lastSearchIndex = 0;

        // <param name="keyword">关键字</param>
        public static ProjectInfo[] SearchProject(string keyword)
        {
            // Only reply code 111 produces a result. Any other code returns null, and so does a
            // thrown exception, which is logged through MyControl.AddErrorMessage.
            ProjectInfo[] list = null;
            try
            {
                var response = UserService.SearchProject(MyControl.myUserInfo.UserToken, keyword);
                if (response != null)
                {
                    switch (response.Code)
                    {
                        case "111":
                            var data = response.Data;
                            // When there is no keyword the result is labelled as favourites, so an
                            // empty reply becomes a single placeholder row instead of a count
                            // header.
                            if (data.Length == 0 && MyControl.IsNull(keyword)) //当没有搜索参数返回空时，用户没有收藏项目，然后显示提示信息
                            {
                                data = new ProjectInfo[1];
                                ProjectInfo temp = new ProjectInfo();
                                temp.ProjectName = "您没有收藏项目.";
                                data[0] = temp;
                                list = data;
                            }
                            else
                            {
                                //创建一个新数组 填充数据
                                ProjectInfo[] newData = new ProjectInfo[data.Length + 1];
                                // The result is one entry longer than the data: slot 0 is a header
                                // row with only a name, and the projects follow from slot 1. For
                                // example, 3 hits for a keyword give 4 entries headed 搜索到3个项目, and
                                // an empty keyword search gives just the header with 0.
                                newData[0] = new ProjectInfo();
                                //当没有搜索参数返回时表示用户收藏项目
                                if (MyControl.IsNull(keyword))
                                {
                                    newData[0].ProjectName = "共收藏" + data.Length.ToString() + "个项目";
                                }
                                else
                                {
                                    newData[0].ProjectName = "搜索到" + data.Length.ToString() + "个项目";
                                }
                                data.CopyTo(newData, 1);
                                list = newData;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MyControl.AddErrorMessage(ex);
            }
            return list;
        }





        /// <summary>
        /// 将数组转换成ListViewItem
        /// </summary>
        /// <param name="lv"></param>
        /// <param name="objs"></param>
        /// <returns></returns>
        public static ListViewItem ToListViewCheckBoxItem(ListView lv, params object[] objs)
        {
            // objs[0] becomes the item text and must not be null, objs[1] sets the check state,
            // and objs[2] onward fill the cells after it. The number of cells is capped at the
            // column count, and the row is then padded with empty strings up to that count. For
            // example, 8 values with 7 columns add objs[2] to objs[7], while with 5 columns only
            // objs[2] to objs[5] are added. Any exception, such as being given fewer than two
            // values, returns null.
            ListViewItem item = new ListViewItem();
            try
            {
                if (objs[0] == null)
                    return null;
                item.SubItems[0].Text = objs[0].ToString();
                item.Checked = MyControl.ToBool(objs[1]);
                int count = objs.Length - 1;
                if (count > lv.Columns.Count)
                {
                    count = lv.Columns.Count;
                }
                for (int i = 1; i < count; i++)
                {
                    string str = objs[i + 1] == null ? "" : objs[i + 1].ToString();
                    item.SubItems.Add(str);
                }
                if (item.SubItems.Count < lv.Columns.Count)
                {
                    for (int i = item.SubItems.Count; i < lv.Columns.Count; i++)
                    {
                        item.SubItems.Add("");
                    }
                }
            }
            catch
            {
                return null;
            }

            return item;
        }
        /// <summary>
        /// 本地搜索
        /// </summary>
        /// <param name="listViewProject"></param>
        /// <param name="searchButton"></param>
        /// <param name="textBoxSearch"></param>
        public static void SearchLocalProject(ListView listViewProject, Button searchButton, TextBox textBoxSearch)
        {
            try
            {
                // The button is disabled while searching and enabled again afterwards, even when
                // an exception has been swallowed.
                searchButton.Enabled = false;
                if (textBoxSearch.Text.Trim().Length > 0)
                {
                    string searchStr = textBoxSearch.Text.Trim().ToUpper();
                    bool flag = false;
                    // A row matches when the search text occurs in the item text or in the
                    // upper-cased second cell. Starting from _lastSearchIndex makes each click
                    // move to the next match: with matches at rows 2 and 5, clicks select 2, then
                    // 5, then wrap back to 2.
                    for (int i = _lastSearchIndex; i < listViewProject.Items.Count; i++)
                    {
                        _lastSearchIndex = i + 1;
                        string projectName = listViewProject.Items[i].Text; //项目名
                        string projectId = listViewProject.Items[i].SubItems[1].Text.ToUpper();//项目ID
                        if (projectId.IndexOf(searchStr) > -1 || projectName.IndexOf(searchStr) > -1)
                        {
                            listViewProject.Focus();
                            listViewProject.Items[i].Selected = true;
                            listViewProject.EnsureVisible(i);
                            flag = true;
                            break;
                        }
                    }
                    if (!flag) //如果循环到最后一个项目还没找到相应项目，则从第一个项目开始查找
                    {
                        // Resetting here makes the second pass scan from row 0. If that pass also
                        // finds nothing, _lastSearchIndex ends at the row count, so the next
                        // search wraps again.
                        _lastSearchIndex = 0;
                        for (int i = _lastSearchIndex; i < listViewProject.Items.Count; i++)
                        {
                            _lastSearchIndex = i + 1;
                            string projectName = listViewProject.Items[i].Text; //项目名
                            string projectId = listViewProject.Items[i].SubItems[1].Text.ToUpper();//项目ID
                            if (projectId.IndexOf(searchStr) > -1 || projectName.IndexOf(searchStr) > -1)
                            {
                                listViewProject.Focus();
                                listViewProject.Items[i].Selected = true;
                                listViewProject.EnsureVisible(i);
                                flag = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            searchButton.Enabled = true;
        }
        /// <summary>
        /// 如果为true则加载收藏项目，否则加载全部项目
        /// </summary>
        /// <param name="listViewProject"></param>
        /// <param name="onlyFavorite"></param>
        public static List<ListViewItem> OnlyShowFavoriteProject(ListView listViewProject, bool onlyFavorite)
        {
            // Builds rows from the cache like ShowProject, but with seven values: there is no
            // website column and the favourite is shown as 是 or 否. When onlyFavorite is true, projects
            // whose IsFavorite is 0 or less are skipped.
            ProjectInfo[] proList = _allProject;
            List<ListViewItem> itemList = new List<ListViewItem>();
            for (int i = 0; i < proList.Length; i++)
            {
                bool isFavorite = proList[i].IsFavorite > 0 ? true : false;
                if (onlyFavorite && !isFavorite)
                    continue;

                string projectType = proList[i].ProjectType == 2 ? "发码" : "收码";
                string projectPrice = MyControl.Substring(proList[i].ProjectPrice, 2);//项目单价，只截取两位小数
                string isFavoriteStr = isFavorite == true ? "是" : "否";
                int projectStatus = proList[i].ProjectStatus;
                // Status 2 and status 3 each get their own text; every other value shows 正常.
                var ProjectStatusText = "正常";
                if (projectStatus == 2)
                {
                    ProjectStatusText = "审核中";
                }
                else if (projectStatus == 3)
                {
                    ProjectStatusText = "审核拒绝";
                }
                // The check box always starts unticked.
                var item = ToListViewCheckBoxItem(listViewProject, new object[] { proList[i].ProjectId, false, proList[i].ProjectName, projectPrice, projectType, ProjectStatusText, isFavoriteStr });
                itemList.Add(item);
            }
            return itemList;
        }
        /// <summary>
        /// 取消收藏项目修改本地数据
        /// </summary>
        /// <param name="modifyType">1收藏，0取消收藏</param>
        /// <param name="list">项目列表</param>
        public static bool ChangeFavouriteProject(string userToken, string modifyType, List<string> list)
        {
            // The ids are sent as one comma-joined string, so ["12","34"] becomes "12,34".
            var pids = string.Join(",", list.ToArray());
            var response = UserService.ChangeFavouriteProject(MyControl.myUserInfo.UserToken, modifyType, pids);
            if (response == null)
            {
                return false;
            }
            // The cache changes only after the service answers 111, so a failed call leaves the
            // local favourite flags as they were.
            if (response.Code != "111")
                return false;
            //修改后端数据
            for (int i = 0; i < list.Count; i++)
            {
                for (int j = 0; j < _allProject.Length; j++)
                {
                    if (list[i] == _allProject[j].ProjectId.ToString())
                    {
                        // modifyType "1" sets the flag to 1 and any other value clears it to 0.
                        // Ids that are not in the cache are ignored.
                        if (modifyType == "1")
                        {
                            _allProject[j].IsFavorite = 1;
                        }
                        else
                        {
                            _allProject[j].IsFavorite = 0;
                        }
                        break;
                    }
                }
            }
            return true;

        }
        public static List<ListViewItem> ShowProject(ListView listViewProject)
        //键盘输入搜索时，不需要重新连接网络 直接调用本地缓存的项目
        {
            // Reuses the cached projects, so no service call is made.
            return ShowProject(listViewProject, _allProject);
        }
        /// <summary>
        /// Builds one row per project from eight values: the id as item text, an unticked box, then
        /// name, price, type (2 gives 发码, anything else 收码), status, website, and 已收藏 or 否 for
        /// favourites.
        /// </summary>
        public static List<ListViewItem> ShowProject(ListView listViewProject, ProjectInfo[] proList)
        {
            List<ListViewItem> itemList = new List<ListViewItem>();
            for (int i = 0; i < proList.Length; i++)
            {
                bool isFavorite = proList[i].IsFavorite > 0 ? true : false;
                string projectType = proList[i].ProjectType == 2 ? "发码" : "收码";
                string projectPrice = MyControl.Substring(proList[i].ProjectPrice, 2);//项目单价，只截取两位小数
                string projectSource = proList[i].Website;
                string isFavoriteStr = isFavorite == true ? "已收藏" : "否";
                int projectStatus = proList[i].ProjectStatus;
                var ProjectStatusText = "正常";
                if (projectStatus == 2)
                {
                    ProjectStatusText = "审核中";
                }
                else if (projectStatus == 3)
                {
                    ProjectStatusText = "审核拒绝";
                }
                var item = ToListViewCheckBoxItem(listViewProject, new object[] { proList[i].ProjectId, false, proList[i].ProjectName, projectPrice, projectType, ProjectStatusText, projectSource, isFavoriteStr });
                itemList.Add(item);
            }
            return itemList;
        }
        public static void SortProjectByFavorite()
        {
            var sortProjectList = new List<ProjectInfo>();
            sortProjectList.AddRange(_allProject);
            sortProjectList.Sort(delegate (ProjectInfo a, ProjectInfo b)
            {
                // Comparing b to a sorts by IsFavorite in descending order, so favourites come
                // first. List.Sort is not stable, so projects with equal flags may change order.
                // Only the cache is reordered; the rows must be rebuilt with ShowProject to show
                // the new order.
                return b.IsFavorite.CompareTo(a.IsFavorite);
            });

            _allProject = sortProjectList.ToArray();
        }
        /// <summary>
        /// 是否收藏该项目
        /// </summary>
        /// <returns>收藏：返回true</returns>
        public static bool IsFavorite(int projectId)
        {
            // Returns false when the id is not in the cache, including before the first load. When
            // several projects share the id, the first one decides.
            bool isFavorite = false;
            try
            {
                foreach (var p in _allProject)
                {
                    if (p.ProjectId == projectId)
                    {
                        isFavorite = p.IsFavorite > 0 ? true : false;
                        break;
                    }
                }
            }
            catch
            {
            }
            return isFavorite;
        }
    }
}
