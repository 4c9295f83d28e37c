namespace memberClient
{
    /// <summary>
    /// 用来定义子进程的休眠时间
    /// </summary>
    public class ThreadSleepConfig
    {
        /// <summary>
        /// 停用项目开始获取短信的时间间隔
        /// </summary>
        public static int TimespanSleepTime = 900000;

        /// <summary>
        /// 获取当前用户信息的时间间隔
        /// </summary>
        public static int GetUserInfoSleepTime = 10000;

    }
}
