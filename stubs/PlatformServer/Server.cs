/*
 * Stands in for the platform's web service: an HttpListener on 127.0.0.1 that answers the client's GET pages
 * and POST /api actions, each reply computed from the request and the in-memory state seeded from data.json.
 * The control actions sendSms, payOrder, expireToken and disableUser stand in for the outside world.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public class Server
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private static readonly byte[] BlankPng = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGP4DwABAQEAsTj2FAAAAABJRU5ErkJggg==");
        private static readonly Dictionary<string, string> Pages = new Dictionary<string, string>
        {
            { "register", "用户注册" }, { "help", "帮助说明" }, { "apiFile", "API文档" }, { "sampleDownload", "示例下载" }, { "webSite", "官方网站" }
        };
        private readonly string _base;
        private readonly string _updateFolder;
        private readonly HttpListener _listener = new HttpListener();
        private readonly SeedData _data;
        private readonly object _lock = new object();
        private readonly Dictionary<string, User> _tokens = new Dictionary<string, User>();
        private readonly List<Rental> _rentals = new List<Rental>();
        // Entries "user|projectId|mobile".
        private readonly HashSet<string> _black = new HashSet<string>();
        private readonly List<Order> _orders = new List<Order>();
        private int _number;
        private int _orderSeq = 100000;

        /// <summary>Texts received by uploadErrorMessage.</summary>
        public readonly List<string> ErrorMessages = new List<string>();
        /// <summary>Claims received by confirmRecharge, "user|payNumber|transferNumber".</summary>
        public readonly List<string> TransferClaims = new List<string>();

        public Server(int port, string dataFile, string updateFolder)
        {
            _base = "http://127.0.0.1:" + port + "/";
            _updateFolder = updateFolder;
            // "{base}" in data.json stands for this server's own address.
            _data = JsonConvert.DeserializeObject<SeedData>(File.ReadAllText(dataFile, Encoding.UTF8).Replace("{base}", _base));
            _listener.Prefixes.Add(_base);
        }

        public void Start()
        {
            _listener.Start();
            Thread thread = new Thread(() =>
            {
                while (_listener.IsListening)
                {
                    try
                    {
                        HttpListenerContext context = _listener.GetContext();
                        // A thread of its own, not the pool: in-process, the client's workers may hold every pool thread.
                        Thread worker = new Thread(() => Handle(context));
                        worker.IsBackground = true;
                        worker.Start();
                    }
                    catch { }
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            try { _listener.Stop(); _listener.Close(); }
            catch { }
        }

        private void Handle(HttpListenerContext c)
        {
            try
            {
                string path = c.Request.Url.AbsolutePath;
                Dictionary<string, string> f = Params(c.Request);
                if (c.Request.HttpMethod == "POST" && path == "/api")
                {
                    object reply;
                    lock (_lock) reply = Api(f);
                    Send(c, 200, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply)));
                }
                else if (path == "/update/api.txt")
                {
                    Send(c, 200, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes("client_api=1=" + _base + "api=2026-12-01 00:00:00\r\n"
                        // An older, retired address: the newer time wins.
                        + "client_api=1=" + _base + "old/api=2026-01-01 00:00:00\r\nregister_url=1=" + _base + "register=2026-12-01 00:00:00\r\n"));
                }
                else if ((path == "/register" || path == "/api") && Pages.ContainsKey(path == "/api" ? Get(f, "action") : "register"))
                {
                    string title = Pages[path == "/api" ? Get(f, "action") : "register"];
                    Send(c, 200, "text/html; charset=utf-8", Encoding.UTF8.GetBytes("<html><head><meta charset=\"utf-8\"><title>" + title + "</title></head><body><h1>" + title + "</h1></body></html>"));
                }
                else if (path.StartsWith("/files/"))
                {
                    string name = Uri.UnescapeDataString(path.Substring(7));
                    string file = Path.Combine(_updateFolder, name);
                    if (name.Length > 0 && name != ".." && name == Path.GetFileName(name) && File.Exists(file))
                        Send(c, 200, "application/octet-stream", File.ReadAllBytes(file));
                    else
                        Send(c, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                }
                else if (path == "/qrcode")
                {
                    Send(c, 200, "image/png", BlankPng);
                }
                else
                {
                    Send(c, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                }
            }
            catch (Exception ex)
            {
                try { Send(c, 500, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(ex.Message)); }
                catch { }
            }
        }

        private object Api(Dictionary<string, string> f)
        {
            string action = Get(f, "action");
            switch (action)
            {
                case "login": return Login(Get(f, "userName"), Get(f, "password"));
                case "getTimespan": return Reply("111", "", new { Time = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds });
                case "sendSms":
                    {
                        Rental r = _rentals.FirstOrDefault(x => x.Mobile == Get(f, "mobile"));
                        if (r == null) return Reply("000", "该号码未被占用");
                        r.Sms = Get(f, "msg");
                        return Reply("111", "短信已送达", "");
                    }
                case "payOrder":
                    {
                        Order o = _orders.FirstOrDefault(x => x.OrderNumber == Get(f, "orderNumber"));
                        if (o == null || o.Paid) return Reply("000", "订单不存在或已支付");
                        o.Paid = true;
                        o.User.UserCoin += o.Amount;
                        o.User.UserTotalRecharge += o.Amount;
                        o.User.Recharges.Insert(0, NewRecord("在线充值,订单号" + o.OrderNumber, Money(o.Amount)));
                        return Reply("111", "支付成功", "");
                    }
                case "expireToken":
                    {
                        List<string> keys = _tokens.Where(x => x.Value.UserName == Get(f, "userName")).Select(x => x.Key).ToList();
                        keys.ForEach(k => _tokens.Remove(k));
                        return Reply("111", "已失效" + keys.Count + "个登录", "");
                    }
                case "disableUser":
                    {
                        User d = _data.Users.FirstOrDefault(x => x.UserName == Get(f, "userName"));
                        if (d == null) return Reply("000", "用户不存在");
                        d.Disabled = true;
                        return Reply("111", "已禁用", "");
                    }
            }
            User u;
            if (!_tokens.TryGetValue(Get(f, "token"), out u)) return Reply("003", "登录已过期,请重新登录");
            if (u.Disabled) return Reply("032", "账号已被禁用");
            switch (action)
            {
                case "getUserInfo": return Reply("111", "", UserInfo(u, Get(f, "token")));
                case "getProject": return Projects(u, Get(f, "keyword").Trim(), false);
                case "searchProject": return Projects(u, Get(f, "keyword").Trim(), true);
                case "changeFavouriteProject":
                    {
                        bool add = Get(f, "modifyType") == "1";
                        foreach (int id in Ids(Get(f, "pids")))
                        {
                            if (!add) u.Favourites.Remove(id);
                            else if (!u.Favourites.Contains(id) && Visible(u).Any(p => p.ProjectId == id)) u.Favourites.Add(id);
                        }
                        return Reply("111", add ? "收藏成功" : "取消收藏成功", "");
                    }
                case "addProject":
                    {
                        string name = Get(f, "projectName").Trim();
                        if (name == "") return Reply("000", "项目名称不能为空");
                        Project p = new Project { ProjectId = _data.Projects.Max(x => x.ProjectId) + 1, ProjectName = name, ProjectPrice = "0.00", ProjectType = 1, ProjectStatus = 2, Website = Get(f, "website"), Remark = Get(f, "remark"), Owner = u.UserName };
                        _data.Projects.Add(p);
                        return Reply("111", "提交成功,请等待审核", p.ProjectId.ToString());
                    }
                case "getMobile": return GetMobile(u, f);
                case "getCode":
                    {
                        Rental r = _rentals.FirstOrDefault(x => x.User == u && x.ProjectId == ToInt(Get(f, "projectId")) && x.Mobile == Get(f, "mobile"));
                        if (r == null) return Reply("000", "号码未获取或已释放");
                        if (r.Sms == null) return Reply("100", "尚未收到短信");
                        if (!r.Charged)
                        {
                            Project p = _data.Projects.First(x => x.ProjectId == r.ProjectId);
                            u.UserCoin -= Price(p);
                            u.Transactions.Insert(0, NewRecord("项目[" + p.ProjectName + "]号码" + r.Mobile + "接收短信扣费", "-" + Money(Price(p))));
                            r.Charged = true;
                        }
                        return Reply("111", "获取成功", new { r.ProjectId, r.Mobile, Msg = r.Sms });
                    }
                case "addBlackMobile":
                    {
                        List<string> listed = new List<string>();
                        foreach (string m in Get(f, "mobile").Split(',').Select(x => x.Trim()).Where(x => x != ""))
                        {
                            _rentals.RemoveAll(r => r.User == u && r.Mobile == m);
                            if (!_black.Add(u.UserName + "|" + ToInt(Get(f, "projectId")) + "|" + m)) listed.Add(m);
                        }
                        if (listed.Count > 0) return Reply("213", "号码" + string.Join(",", listed) + "已在黑名单中", "");
                        return Reply("111", "加入黑名单成功", "");
                    }
                case "releaseAllMobile": return Reply("111", "已释放" + _rentals.RemoveAll(r => r.User == u) + "个号码", "");
                case "getTransactionRecord": return Page(u.Transactions, Get(f, "pageNumber"));
                case "getUserRechargeRecord": return Page(u.Recharges, Get(f, "pageNumber"));
                case "getNotice":
                    {
                        Notice n = _data.Notices.FirstOrDefault(x => x.Type == Get(f, "type"));
                        if (n == null) return Reply("000", "暂无公告");
                        // The client splits type 1 on <br/> and shows the others as they are.
                        return Reply("111", n.Title, string.Join(n.Type == "1" ? "<br/>" : "\r\n", n.Lines));
                    }
                case "checkSafeQuestion": return u.SafeQuestionId > 0 ? Reply("111", "已设置密保问题", "") : Reply("000", "未设置密保问题", "");
                case "getSafeQuestion": return Reply("111", "", _data.Questions);
                case "setSafeQuestion":
                    {
                        int id = ToInt(Get(f, "questionId"));
                        if (!_data.Questions.Any(q => (int)q["QuestionId"] == id)) return Reply("000", "请选择密保问题");
                        if (Get(f, "answer").Trim() == "") return Reply("000", "密保答案不能为空");
                        u.SafeQuestionId = id;
                        u.SafeAnswer = Get(f, "answer").Trim();
                        return Reply("111", "密保问题设置成功", "");
                    }
                case "changeApiStatus":
                    {
                        if (u.SafeQuestionId == 0) return Reply("000", "请先设置密保问题");
                        string s = Get(f, "apiStatus");
                        if (s != "0" && s != "1") return Reply("000", "参数错误");
                        u.ApiStatus = ToInt(s);
                        return Reply("111", "修改成功", "");
                    }
                case "changeUsePlatMobile":
                    {
                        string s = Get(f, "usePlatMobile");
                        if (s != "0" && s != "1") return Reply("000", "参数错误");
                        u.UsePlatMobile = s;
                        return Reply("111", "修改成功", "");
                    }
                case "getUserProjectExclusive": return Reply("111", "", u.Exclusives);
                case "getRechargeInfo": return Reply("111", "", _data.PayMethods);
                case "recharge":
                    {
                        decimal amount;
                        if (!decimal.TryParse(Get(f, "amount"), NumberStyles.Number, Inv, out amount) || amount <= 0) return Reply("000", "充值金额不正确");
                        if (!_data.PayMethods.Any(p => p["PayNumber"].ToString() == Get(f, "payNumber"))) return Reply("000", "支付方式不存在");
                        Order o = new Order { User = u, OrderNumber = (++_orderSeq).ToString(), PayNumber = Get(f, "payNumber"), Amount = amount };
                        _orders.Add(o);
                        return Reply("111", "订单已生成", new { o.OrderNumber, ImageUrl = _base + "qrcode?order=" + o.OrderNumber });
                    }
                case "getAlipayResult":
                    {
                        Order o = _orders.FirstOrDefault(x => x.User == u && x.OrderNumber == Get(f, "orderNumber"));
                        if (o == null) return Reply("000", "订单不存在");
                        if (!o.Paid) return Reply("000", "订单未支付");
                        return Reply("111", "充值成功", new { o.OrderNumber, ImageUrl = _base + "qrcode?order=" + o.OrderNumber });
                    }
                case "confirmRecharge":
                    {
                        if (Get(f, "transferNumber").Trim() == "") return Reply("000", "请填写转账交易号");
                        TransferClaims.Add(u.UserName + "|" + Get(f, "payNumber") + "|" + Get(f, "transferNumber").Trim());
                        return Reply("111", "提交成功,请等待审核", "");
                    }
                case "getAgentList":
                    return Reply("111", "", _data.Users.Where(x => x.Agent == u.UserName).Select(x => new
                    {
                        x.UserName, UserCoin = Money(x.UserCoin), UserTotalRecharge = Money(x.UserTotalRecharge), UserTotalCommission = Money(x.UserTotalCommission),
                        UserCommission = Money(x.UserCommission), x.UserIntegral, x.UserLevelName, x.MaxMobileCount, x.Qq, x.Email, x.AlipayAccount, x.AlipayName
                    }).ToList());
                case "getDownloadFileList":
                    {
                        IEnumerable<string> names = Directory.Exists(_updateFolder) ? Directory.GetFiles(_updateFolder).Select(Path.GetFileName).OrderBy(x => x) : Enumerable.Empty<string>();
                        return Reply("111", "", names.Select(n => new
                        {
                            FileType = n.Equals("memberClient.exe", StringComparison.OrdinalIgnoreCase) ? 1 : n.Equals("Updater.exe", StringComparison.OrdinalIgnoreCase) ? 2 : 0,
                            FileName = n, DownloadUrl = _base + "files/" + Uri.EscapeDataString(n)
                        }).ToList());
                    }
                case "uploadErrorMessage":
                    ErrorMessages.Add(Get(f, "message"));
                    return Reply("111", "提交成功", "");
            }
            return Reply("000", "未知操作:" + action);
        }

        private object Login(string userName, string password)
        {
            User u = _data.Users.FirstOrDefault(x => x.UserName == userName && x.Password == password);
            if (u == null) return Reply("000", "用户名或密码错误");
            if (u.Disabled) return Reply("032", "账号已被禁用");
            string token = Guid.NewGuid().ToString("N");
            _tokens[token] = u;
            return Reply("111", "登录成功", UserInfo(u, token));
        }

        private object UserInfo(User u, string token)
        {
            return new
            {
                UserToken = token, u.UserName, UserCoin = Money(u.UserCoin), u.UserIntegral, u.UserLevelName, MaxMobileCount = u.MaxMobileCount.ToString(),
                u.ApiStatus, _data.ClientTitle, u.UsePlatMobile, _data.ClientVersion
            };
        }

        private IEnumerable<Project> Visible(User u)
        {
            return _data.Projects.Where(p => p.ProjectStatus == 1 || p.Owner == u.UserName);
        }

        /// <summary>Name contains keyword or id equals it; an empty keyword gives all, or the favourites when favouritesOnEmpty.</summary>
        private object Projects(User u, string keyword, bool favouritesOnEmpty)
        {
            return Reply("111", "", Visible(u)
                .Where(p => keyword == "" ? !favouritesOnEmpty || u.Favourites.Contains(p.ProjectId) : p.ProjectName.Contains(keyword) || p.ProjectId.ToString() == keyword)
                .Select(p => new { p.ProjectId, p.ProjectName, p.ProjectPrice, ProjectRemark = p.Remark, p.Remark, p.ProjectType, IsFavorite = u.Favourites.Contains(p.ProjectId) ? 1 : 0, p.ProjectStatus, p.Website })
                .ToList());
        }

        private object GetMobile(User u, Dictionary<string, string> f)
        {
            List<int> ids = Ids(Get(f, "ids"));
            int size = ToInt(Get(f, "size"));
            int vno = Get(f, "vno") == "" ? -1 : ToInt(Get(f, "vno"));
            string mobile = Get(f, "mobile").Trim(), isp = Get(f, "phoneType"), match = Get(f, "locationMatching"), level = Get(f, "locationLevel"), location = Get(f, "location").Trim();
            if (ids.Count == 0 || size <= 0) return Reply("000", "请选择项目并填写获取数量");
            int held = _rentals.Count(r => r.User == u);
            if (held + size * ids.Count > u.MaxMobileCount) return Reply("202", "最多同时占用" + u.MaxMobileCount + "个号码,当前已占用" + held + "个,请先释放号码");
            List<Project> projects = new List<Project>();
            foreach (int id in ids)
            {
                Project p = _data.Projects.FirstOrDefault(x => x.ProjectId == id && x.ProjectStatus == 1);
                if (p == null) return Reply("000", "项目" + id + "不存在或不可用");
                if (u.UserCoin < Price(p)) return Reply("000", "余额不足,请先充值");
                projects.Add(p);
            }
            bool filterLocation = (match == "include" || match == "exclude") && location != "";
            List<object> got = new List<object>();
            foreach (Project p in projects)
            {
                List<PoolMobile> free = _data.Mobiles.Where(m => !_rentals.Any(r => r.Mobile == m.Mobile) && !_black.Contains(u.UserName + "|" + p.ProjectId + "|" + m.Mobile)
                    && (isp == "" || m.Isp == isp) && (vno == -1 || m.Virtual == (vno == 1)) && (mobile == "" || m.Mobile == mobile)
                    && (!filterLocation || (level == "c" ? m.City == location : level == "p" ? m.Province == location : m.Province == location || m.City == location) == (match == "include")))
                    .Take(size).ToList();
                foreach (PoolMobile m in free)
                {
                    Rental r = new Rental { User = u, ProjectId = p.ProjectId, Mobile = m.Mobile, Number = ++_number };
                    _rentals.Add(r);
                    got.Add(new { r.Number, r.ProjectId, r.Mobile, Location = m.Province + m.City });
                }
            }
            if (got.Count == 0) return Reply("000", "暂无符合条件的号码");
            return Reply("111", "获取成功", got);
        }

        /// <summary>Page of 10 from a newest-first list; the page number is clamped into 1..TotalPages.</summary>
        private static object Page(List<Record> list, string pageNumber)
        {
            int pages = Math.Max(1, (list.Count + 9) / 10);
            int page = Math.Min(Math.Max(ToInt(pageNumber), 1), pages);
            return Reply("111", "", new
            {
                ResultCode = 111, PageNumber = page, PageSize = 10, TotalPages = pages, TotalElements = list.Count,
                Content = list.Skip((page - 1) * 10).Take(10).Select((r, i) => new { RowNumber = (page - 1) * 10 + i + 1, r.CoinRemark, r.Coin, r.AddTime }).ToList()
            });
        }

        private static object Reply(string code, string msg, object data = null)
        {
            return new { Code = code, Msg = msg, Data = data };
        }

        private static Record NewRecord(string remark, string coin)
        {
            return new Record { CoinRemark = remark, Coin = coin, AddTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
        }

        private static string Money(decimal d)
        {
            return d.ToString("0.00", Inv);
        }

        private static decimal Price(Project p)
        {
            decimal d;
            return decimal.TryParse(p.ProjectPrice, NumberStyles.Number, Inv, out d) ? d : 0;
        }

        private static int ToInt(string s)
        {
            int i;
            return int.TryParse(s, out i) ? i : 0;
        }

        private static List<int> Ids(string s)
        {
            return s.Split(',').Select(x => ToInt(x.Trim())).Where(x => x > 0).ToList();
        }

        private static string Get(Dictionary<string, string> f, string key)
        {
            string v;
            return f.TryGetValue(key, out v) ? v : "";
        }

        /// <summary>Query string and form body together, URL-decoded as UTF-8.</summary>
        private static Dictionary<string, string> Params(HttpListenerRequest request)
        {
            Dictionary<string, string> f = new Dictionary<string, string>();
            string body = request.HasEntityBody ? new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd() : "";
            foreach (string pair in (request.Url.Query.TrimStart('?') + "&" + body).Split('&'))
            {
                int i = pair.IndexOf('=');
                if (i > 0) f[Decode(pair.Substring(0, i))] = Decode(pair.Substring(i + 1));
            }
            return f;
        }

        private static string Decode(string s)
        {
            return Uri.UnescapeDataString(s.Replace('+', ' '));
        }

        private static void Send(HttpListenerContext c, int status, string contentType, byte[] body)
        {
            c.Response.StatusCode = status;
            c.Response.ContentType = contentType;
            c.Response.ContentLength64 = body.Length;
            c.Response.OutputStream.Write(body, 0, body.Length);
            c.Response.Close();
        }
    }
}
