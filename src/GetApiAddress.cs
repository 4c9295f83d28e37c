/*
 * Finds the client API URL and the registration URL by fetching small text files from a list of
 * addresses in the background. The constructor seeds two built-in addresses, replaces them with
 * the apiAddress app setting when it is present, and starts startThread on the thread pool.
 * startThread queues a getThread for each address that is neither in flight nor done, every 500
 * ms, until an API URL is known. ApiUrl and RegisterUrl stay null until a fetch supplies them.
 */
using System;
using System.Collections.Generic;
using System.Threading;
namespace memberClient
{
    internal class GetApiAddress
    {
        public string ApiUrl
        {
            get { return _apiUrl; }
        }

        public string RegisterUrl
        {
            get { return _registerUrl;}
        }


        private List<ApiAddress> _addressList = new List<ApiAddress>();
        private string _apiUrl = null;
        private string _registerUrl = null;
        /// <summary>
        /// Starts ten years back so that the first dated client_api entry is newer and is accepted.
        /// </summary>
        private DateTime _oldTime = DateTime.Now.AddYears(-10);
        public GetApiAddress()
        {
            try
            {
                ApiAddress addr = new ApiAddress();
                addr.Url = "http://client.sms-platform.example/update/api.txt";
                _addressList.Add(addr);
                addr = new ApiAddress();
                addr.Url = "http://backup.sms-platform.example/update/api.txt";
                _addressList.Add(addr);
                string configured = System.Configuration.ConfigurationManager.AppSettings["apiAddress"];
                if (!MyControl.IsNull(configured))
                {
                    _addressList.Clear();
                    addr = new ApiAddress();
                    addr.Url = configured;
                    _addressList.Add(addr);
                }
                ThreadPool.QueueUserWorkItem(new WaitCallback(startThread));
            }
            catch
            {
            }
        }
        private void startThread(object obj)
        {
            while (true)
            {
                try
                {
                    foreach (ApiAddress api in _addressList)
                    {
                        // IsBusy stops the same address being fetched twice at once. IsCompleted
                        // stops any further fetch once it has returned content. An address whose
                        // fetch came back empty is queued again on a later pass.
                        if (!api.IsBusy && !api.IsCompleted)
                        {
                            api.IsBusy = true;
                            ThreadPool.QueueUserWorkItem(new WaitCallback(getThread), api);
                        }
                    }
                    if (!MyControl.IsNull(_apiUrl))
                    {
                        return;
                    }
                }
                catch
                { 
                }
                finally
                {
                    try
                    {
                        Thread.Sleep(500);
                    }
                    catch 
                    {
                    }
                }
            }
        }     
        
        private void getThread(object obj)
        {
            if (obj == null) return;
            ApiAddress api = (ApiAddress)obj;
            // A random query suffix makes each request URL differ.
            string result = HttpHelper.SendGet(api.Url + "?" + MyControl.myRandom.NextDouble().ToString());
            
            if (!MyControl.IsNull(result))
            {
                // Both CRLF and LF line endings become one marker, so either format splits into
                // the same lines. Trim later removes any stray CR from the fields.
                string rtn = result.Replace("\r\n", "@!@").Replace("\n", "@!@");
                string[] cns = rtn.Split(new string[] { "@!@" }, StringSplitOptions.None);
                foreach (string cn in cns)
                {
                    // A line reads type=value=url[=time]. The URL comes only from the third field,
                    // so an '=' inside it shifts the remainder into the time field.
                    string[] kv = cn.Split('=');
                    if (kv.Length >= 3)
                    {
                        try
                        {
                            string type = kv[0].Trim();
                            string value = kv[1].Trim();
                            string url = kv[2].Trim();
                            DateTime serverTime = MyControl.ToDateTime(kv.Length > 3 ? kv[3] : "");
                           
                            if ("client_api" == type)
                            {
                                lock (_addressList)
                                {
                                    // The compare and the write happen together under the lock, so
                                    // when several addresses answer at once, the entry with the
                                    // latest time wins.
                                    if(_oldTime<serverTime)
                                    {
                                        _apiUrl=url;
                                        _oldTime = serverTime;
                                    }
                                }
                                
                            }
                            if ("register_url" == type)
                            {
                                // Stored without the lock and without a time check, so the last
                                // response parsed sets it.
                                _registerUrl = url;
                            }
                        }
                        catch (Exception e)
                        {
                            MyControl.AddErrorMessage(e);                            
                        }
                    }
                }
                api.IsCompleted = true;
            }
            api.IsBusy = false;
        }
    }
}
