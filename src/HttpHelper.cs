/*
 * Plain HTTP calls in UTF-8; any failure gives null.
 */
using System.Net;
using System.Text;

namespace memberClient
{
    internal class HttpHelper
    {
        /// <summary>
        /// Downloads url and decodes the body as UTF-8. Null stands for every failure, including
        /// network errors and error statuses, so callers cannot tell failures apart.
        /// </summary>
        public static string SendGet(string url)
        {
            try
            {
                // A new client is made for each call and disposed on return, so no headers carry
                // over between requests.
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    return client.DownloadString(url);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Posts data, already form-encoded, and gives the reply body.
        /// </summary>
        public static string SendPost(string url, string data)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    // UploadString sends a POST and encodes data with client.Encoding, so the
                    // bytes sent match the charset named here.
                    client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded; charset=utf-8";
                    return client.UploadString(url, data);
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
