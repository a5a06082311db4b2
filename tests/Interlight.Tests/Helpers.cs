using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Interlight.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Interlight.Tests {
    /// <summary>
    /// Serves the tests' pages on 127.0.0.1, directly and as the process's web proxy, so that any
    /// host name a page is asked for under is answered here. Pages are keyed by path and query.
    /// </summary>
    public static class Server {
        static readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        static readonly Dictionary<string, string[]> pages = new Dictionary<string, string[]>();
        static readonly List<string> requests = new List<string>();

        static Server() {
            listener.Start();
            WebRequest.DefaultWebProxy = new WebProxy(Root, true);
            new Thread(() => {
                while (true) {
                    TcpClient client = listener.AcceptTcpClient();
                    Task.Run(() => Serve(client));
                }
            }) { IsBackground = true }.Start();
        }

        public static string Root {
            get { return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/"; }
        }

        public static void Page(string pathAndQuery, string body, string type = "text/html") {
            lock (pages) pages[pathAndQuery] = new[] { type, body };
        }

        public static int Requested(string url) {
            lock (requests) return requests.Count(r => r == url);
        }

        static void Serve(TcpClient client) {
            using (client) {
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream);
                string target = reader.ReadLine().Split(' ')[1], host = null, header;
                while ((header = reader.ReadLine()) != "") {
                    if (header.StartsWith("Host:", StringComparison.OrdinalIgnoreCase)) host = header.Substring(5).Trim();
                }
                Uri url = target.StartsWith("http") ? new Uri(target) : new Uri("http://" + host + target);
                lock (requests) requests.Add(url.ToString());
                string[] page;
                lock (pages) pages.TryGetValue(url.PathAndQuery, out page);
                byte[] body = Encoding.UTF8.GetBytes(page == null ? "Not found" : page[1]);
                byte[] head = Encoding.ASCII.GetBytes((page == null ? "HTTP/1.0 404 Not Found" : "HTTP/1.0 200 OK") + "\r\nContent-Type: " + (page == null ? "text/plain" : page[0])
                    + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(body, 0, body.Length);
            }
        }
    }

    /// <summary>
    /// The Windows Forms thread and its message loop, as the program runs them. Mono's Windows Forms
    /// takes one such thread a process, so the tests share it, and its loop starts again whenever
    /// the program ends it. Each test gets the settings at their defaults and the home page on the server.
    /// </summary>
    public class Ui : IDisposable {
        public const string Home = "http://site.test/home.html";
        static readonly AutoResetEvent ended = new AutoResetEvent(false);
        static readonly List<Exception> errors = new List<Exception>();
        static SynchronizationContext context;

        static void Start() {
            // The program is started from its output folder, where loading.gif lies.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            ManualResetEventSlim ready = new ManualResetEventSlim();
            Thread thread = new Thread(() => {
                context = new WindowsFormsSynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(context);
                Application.ThreadException += (s, e) => { lock (errors) errors.Add(e.Exception); };
                ready.Set();
                while (true) {
                    Application.Run();
                    ended.Set();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
        }

        public Ui() {
            if (context == null) Start();
            Server.Page("/home.html", "<html><head><title>Home</title></head><body>home</body></html>");
            // Each test starts as the first start does, with no saved settings.
            File.Delete(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath);
            Settings.Default.Reload();
            // Mono hands out the same default collection after a reload, with what was added to it.
            Settings.Default.history.Clear();
            Settings.Default.favorites.Clear();
            Settings.Default.homeUrl = Home;
            lock (errors) errors.Clear();
            ended.Reset();
        }

        /// <summary>
        /// True once the message loop has ended, as the program does.
        /// </summary>
        public bool Ends() {
            return ended.WaitOne(15000);
        }

        public T Send<T>(Func<T> action) {
            T result = default(T);
            Exception error = null;
            context.Send(_ => {
                // As in the program's own handlers; an invoked call runs without it under Mono.
                SynchronizationContext.SetSynchronizationContext(context);
                try { result = action(); }
                catch (Exception e) { error = e; }
            }, null);
            if (error != null) throw new Exception("On the UI thread", error);
            return result;
        }

        public void Send(Action action) {
            Send(() => { action(); return 0; });
        }

        /// <summary>
        /// For what opens a modal dialog: it returns at once, and Send then works inside the dialog's loop.
        /// What it throws is kept for WaitFor, as Mono drops what a posted call throws.
        /// </summary>
        public void Post(Action action) {
            context.Post(_ => {
                SynchronizationContext.SetSynchronizationContext(context);
                try { action(); }
                catch (Exception e) { lock (errors) errors.Add(e); }
            }, null);
        }

        public T WaitFor<T>(Func<T> probe, int milliseconds = 15000) {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (true) {
                lock (errors) if (errors.Count > 0) throw new Exception("Unhandled on the UI thread", errors[0]);
                T value = Send(probe);
                if (!EqualityComparer<T>.Default.Equals(value, default(T))) return value;
                if (DateTime.Now > end) {
                    throw new TimeoutException("Waited in vain for " + probe.Method.Name + "; tabs: "
                        + Send(() => string.Join(", ", Application.OpenForms.OfType<Form1>().Select(f => string.Join(" | ", f.Get<TabControl>("bTabs").TabPages.Cast<TabPage>().Select(p => p.Text)) + " at " + f.Browser().Source))));
                }
                Thread.Sleep(50);
            }
        }

        public Form1 Open(params string[] args) {
            return Send(() => { Form1 form = new Form1(args); form.Show(); return form; });
        }

        /// <summary>
        /// Waits for an open form of this type and returns it.
        /// </summary>
        public T Window<T>(Func<T, bool> which = null) where T : Form {
            return WaitFor(() => Application.OpenForms.OfType<T>().FirstOrDefault(which ?? (f => true)));
        }

        /// <summary>
        /// Waits for a message box with one of these captions and returns it.
        /// </summary>
        public Form MessageBox(params string[] captions) {
            return WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && captions.Contains(f.Text)));
        }

        public void Dispose() {
            Post(Application.Exit);
            ended.WaitOne(10000);
        }
    }

    /// <summary>
    /// Reaches Form1's own controls and handlers, as its designer wires them.
    /// </summary>
    public static class Parts {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(this object owner, string field) {
            return (T)owner.GetType().GetField(field, Any).GetValue(owner);
        }

        public static void Call(this object owner, string method, params object[] args) {
            owner.GetType().GetMethod(method, Any).Invoke(owner, args);
        }

        public static void Press(this Form form, string item) {
            form.Get<ToolStripMenuItem>(item).PerformClick();
        }

        public static Awesomium.Windows.Forms.WebControl Browser(this Form1 form) {
            return form.Get<Awesomium.Windows.Forms.WebControl[]>("browsers")[form.Get<TabControl>("bTabs").SelectedIndex];
        }

        public static void Type(this Form1 form, string text) {
            form.Get<ComboBox>("url").Text = text;
            form.Call("url_KeyDown", form, new KeyEventArgs(Keys.Return));
        }

        public static string Tab(this Form1 form) {
            TabControl tabs = form.Get<TabControl>("bTabs");
            return tabs.TabPages[tabs.SelectedIndex].Text;
        }
    }
}
