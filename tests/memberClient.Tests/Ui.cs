/*
 * Drives the client as a user does: a fresh stand-in server in-process on the tests' own port,
 * Main shown with its login dialog answered, clicks made with PerformClick, message boxes read and
 * answered, and the message loop pumped until a worker's result shows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace memberClient.Tests
{
    public static class Ui
    {
        public const int Port = 18181;
        public static string Base = "http://127.0.0.1:" + Port;
        public static PlatformServer.Server Server;
        /// <summary>Texts of the message boxes answered since the last Reset.</summary>
        public static List<string> Messages = new List<string>();
        /// <summary>What the next message boxes are answered with; OK when empty.</summary>
        public static Queue<DialogResult> Answers = new Queue<DialogResult>();
        /// <summary>Other dialogs: each handler is offered every open form and says whether it took it.</summary>
        public static List<Func<Form, bool>> Handlers = new List<Func<Form, bool>>();
        private static System.Threading.Timer _responder;
        private static volatile bool _posted;
        private static Thread _ui;
        private static Control _marshal;
        private static readonly Type MessageBoxForm = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);

        /// <summary>
        /// A new server seeded from data.json, settings and answers cleared, the API address known.
        /// </summary>
        public static void Reset(string updateFolder = "update")
        {
            // Client and stand-in share this process: no waiting on two connections or on 100-continue.
            ServicePointManager.DefaultConnectionLimit = 64;
            ServicePointManager.Expect100Continue = false;
            if (Server != null) Server.Stop();
            Server = new PlatformServer.Server(Port, "data.json", updateFolder);
            Server.Start();
            // Main's clock loop sleeps in a finally block, which holds up the test domain's unload.
            ThreadSleepConfig.TimespanSleepTime = 1000;
            File.Delete("setting.dat");
            MyControl.mySetting = new Setting();
            Messages.Clear();
            Answers.Clear();
            Handlers.Clear();
            if (MyControl.getApiAddress == null) MyControl.getApiAddress = new GetApiAddress();
            Assert.True(Until(() => MyControl.getApiAddress.ApiUrl != null));
        }

        /// <summary>
        /// Runs body on the one thread that owns every window of the tests, where the message loop
        /// runs between bodies and the dialog responder ticks.
        /// </summary>
        public static void Run(Action body)
        {
            if (_ui == null)
            {
                ManualResetEvent ready = new ManualResetEvent(false);
                _ui = new Thread(() =>
                {
                    _marshal = new Control();
                    _marshal.CreateControl();
                    // Posted rather than ticked: a post is also run by the loop of a dialog that a response opens.
                    _responder = new System.Threading.Timer(o =>
                    {
                        if (_posted) return;
                        _posted = true;
                        try { _marshal.BeginInvoke((MethodInvoker)Respond); }
                        catch { _posted = false; }
                    }, null, 50, 50);
                    ready.Set();
                    Application.Run();
                });
                _ui.IsBackground = true;
                _ui.SetApartmentState(ApartmentState.STA);
                _ui.Start();
                ready.WaitOne();
            }
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _marshal.BeginInvoke((MethodInvoker)(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            }));
            done.WaitOne();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Logs in through UserService, as LoginForm does, without a window.</summary>
        public static UserInfo Login(string user = "demo", string password = "demo123")
        {
            Render<UserInfo> data = UserService.Login(user, password);
            Assert.Equal("111", data.Code);
            MyControl.myUserInfo = data.Data;
            return data.Data;
        }

        /// <summary>Posts a control action of the stand-in (sendSms, payOrder, ...); gives its JSON reply.</summary>
        public static JObject Control(string action, params string[] pars)
        {
            StringBuilder body = new StringBuilder("action=" + action);
            for (int i = 0; i + 1 < pars.Length; i += 2)
                body.Append("&" + pars[i] + "=" + Uri.EscapeDataString(pars[i + 1]));
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                return JObject.Parse(client.UploadString(Base + "/api", body.ToString()));
            }
        }

        /// <summary>Shows Main and answers its login dialog with the given account.</summary>
        public static Main StartMain(string user = "demo", string password = "demo123")
        {
            MyControl.myUserInfo = null;
            Handlers.Add(LoginWith(user, password));
            Main main = new Main();
            main.Show();
            Assert.True(Until(() => MyControl.IsLogin() && main.Visible));
            return main;
        }

        /// <summary>Fills and submits the login dialog once the API address is known.</summary>
        public static Func<Form, bool> LoginWith(string user, string password)
        {
            return f =>
            {
                if (!(f is LoginForm) || MyControl.IsNull(MyControl.getApiAddress.ApiUrl)) return false;
                Find<TextBox>(f, "textBoxUserName").Text = user;
                Find<TextBox>(f, "textBoxPassword").Text = password;
                Find<Button>(f, "buttonLogin").PerformClick();
                return true;
            };
        }

        /// <summary>Stops Main's background loops and closes it.</summary>
        public static void Stop(Main main)
        {
            Set(main, "_getUserInfoBusy", true);
            Set(main, "_exitGetUserInfo", true);
            Set(main, "_exitGetCode", true);
            Get<AutoResetEvent>(main, "_autoEvent").Set();
            Get<NotifyIcon>(main, "notifyIcon1").Visible = false;
            main.Dispose();
            Pump(200);
        }

        private static void Respond()
        {
            _posted = false;
            Form[] open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
            // The innermost dialog first: a message box blocks every window opened before it.
            Form box = open.LastOrDefault(f => f.GetType() == MessageBoxForm);
            if (box != null)
            {
                Messages.Add((string)MessageBoxForm.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
                box.Close();
                return;
            }
            foreach (Form f in open.Reverse())
            {
                if (f is ShowNotice)
                {
                    f.Close();
                    return;
                }
                for (int i = 0; i < Handlers.Count; i++)
                {
                    // Taken out while it runs: a dialog it opens pumps this timer again.
                    Func<Form, bool> handler = Handlers[i];
                    Handlers.RemoveAt(i);
                    if (handler(f)) return;
                    Handlers.Insert(i, handler);
                }
            }
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Pumps the message loop until cond holds; false after the timeout.</summary>
        public static bool Until(Func<bool> cond, int timeoutMs = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                if (cond()) return true;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return cond();
        }

        /// <summary>Waits until a message box with this text was answered.</summary>
        public static bool Shown(string text, int timeoutMs = 15000)
        {
            return Until(() => Messages.Any(m => m != null && m.Contains(text)), timeoutMs);
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        }

        public static void Set(object o, string field, object value)
        {
            o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).SetValue(o, value);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(o, args);
        }
    }
}
