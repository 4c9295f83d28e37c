/*
 * Translates the carrier and region filter labels chosen in the client into the parameter values
 * used when requesting a phone number. Each method is a fixed lookup on the exact label text.
 */
namespace memberClient
{
    public class GetMobileServices
    {
        /// <summary>
        /// 根据选择运营商类型，返回获取手机接口所需要的运营商参数
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string GetIsp(string text)
        {
            // An empty string is returned both for 不限运营商 and for any label not listed here, so an
            // unknown label gives the same result as no carrier filter.
            string isp = "";
            switch (text)
            {
                case "不限运营商":
                    break;
                case "中国移动":
                    isp = "CMCC";
                    break;
                case "中国联通":
                    isp = "UNICOM";
                    break;
                case "中国电信":
                    isp = "TELECOM";
                    break;
                case "指定虚拟运营商":
                    isp = "V";
                    break;
                case "排除虚拟运营商":
                    isp = "N";
                    break;
            }
            return isp;
        }
        /// <summary>
        /// 根据选择排除包含枚举类型，返回获取手机接口所需要的参数
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string GetIorE(string text)
        {
            // 不限地区 and unknown labels both give an empty string; only the two listed labels give
            // include or exclude.
            string ior = "";
            switch (text)
            {
                case "不限地区":
                    break;
                case "包含区域":
                    ior = "include";
                    break;
                case "排除区域":
                    ior = "exclude";
                    break;
            }
            return ior;
        }
        /// <summary>
        /// 根据按省筛选或按市筛选，返回获取手机接口所需要的参数
        /// </summary>
        public static string GetPorC(string text)
        {
            // Any label other than the two listed returns an empty string.
            string cityType = "";
            switch (text)
            {
                case "按省筛选":
                    cityType = "p";
                    break;
                case "按市筛选":
                    cityType = "c";
                    break;
            }
            return cityType;
        }
    }
}
