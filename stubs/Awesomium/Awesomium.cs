// Stand-in for the Awesomium browser engine (Awesomium.Core, Awesomium.Windows.Forms), which no
// package registry serves. Written from Interlight's calls alone: it loads http, https and file
// addresses, shows the page's markup as text and raises the load events. It has no renderer and no
// script engine, so the events that only a page's script or rendering raises are declared, never raised.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Awesomium.Core;

namespace Awesomium.Core {
    public class WebPreferences {
        public static readonly WebPreferences Default = new WebPreferences();
    }

    public class PrintConfig {
        public static readonly PrintConfig Default = new PrintConfig();
    }

    public class WebSession {
    }

    public static class WebCore {
        public static event DownloadEventHandler Download;

        /// <summary>
        /// Makes the session's data folder, and throws when it can't be made.
        /// </summary>
        public static WebSession CreateWebSession(string dataPath, WebPreferences preferences) {
            Directory.CreateDirectory(dataPath);
            return new WebSession();
        }

        internal static void OnDownload(object sender, DownloadEventArgs e) {
            Download?.Invoke(sender, e);
        }
    }

    public class UrlEventArgs : EventArgs {
        public UrlEventArgs(Uri url) { Url = url; }
        public Uri Url { get; private set; }
    }

    public class FrameEventArgs : UrlEventArgs {
        public FrameEventArgs(Uri url) : base(url) { }
    }

    public class LoadingFrameEventArgs : FrameEventArgs {
        public LoadingFrameEventArgs(Uri url) : base(url) { }
    }

    public class LoadingFrameFailedEventArgs : FrameEventArgs {
        public LoadingFrameFailedEventArgs(Uri url) : base(url) { }
    }

    public class CertificateErrorEventArgs : UrlEventArgs {
        public CertificateErrorEventArgs(Uri url) : base(url) { }
    }

    public class DownloadEventArgs : UrlEventArgs {
        public DownloadEventArgs(Uri url) : base(url) { }
        public bool Cancel { get; set; }
    }

    public class TitleChangedEventArgs : EventArgs {
        public TitleChangedEventArgs(string title) { Title = title; }
        public string Title { get; private set; }
    }

    public class PrintOperationEventArgs : EventArgs {
    }

    public class PrintCompleteEventArgs : PrintOperationEventArgs {
        public PrintCompleteEventArgs(string[] files) { Files = files; }
        public string[] Files { get; private set; }
    }

    public class PrintRequestEventArgs : EventArgs {
        public bool Handled { get; set; }
    }

    public class WindowCloseEventArgs : EventArgs {
    }

    public class ShowCreatedWebViewEventArgs : EventArgs {
        public Uri TargetURL { get; set; }
    }

    public class PopupMenuEventArgs : EventArgs {
        public WebPopupMenuInfo Info { get; set; }
    }

    /// <summary>
    /// A page's drop-down list: its items, where it stands, and the item chosen.
    /// </summary>
    public class WebPopupMenuInfo {
        private readonly List<WebMenuItem> items = new List<WebMenuItem>();
        public uint Count { get { return (uint)items.Count; } }
        public WebMenuItem this[uint index] { get { return items[(int)index]; } }
        public Rectangle Bounds { get; set; }
        public int ItemHeight { get; set; }
        public int SelectedItem { get; set; }

        public void Select(int index) {
            SelectedItem = index;
        }
    }

    public class WebMenuItem {
        public string Label { get; set; }
    }

    public delegate void UrlEventHandler(object sender, UrlEventArgs e);
    public delegate void FrameEventHandler(object sender, FrameEventArgs e);
    public delegate void LoadingFrameEventHandler(object sender, LoadingFrameEventArgs e);
    public delegate void LoadingFrameFailedEventHandler(object sender, LoadingFrameFailedEventArgs e);
    public delegate void CertificateErrorEventHandler(object sender, CertificateErrorEventArgs e);
    public delegate void DownloadEventHandler(object sender, DownloadEventArgs e);
    public delegate void TitleChangedEventHandler(object sender, TitleChangedEventArgs e);
    public delegate void PrintOperationEventHandler(object sender, PrintOperationEventArgs e);
    public delegate void PrintCompleteEventHandler(object sender, PrintCompleteEventArgs e);
    public delegate void PrintRequestEventHandler(object sender, PrintRequestEventArgs e);
    public delegate void WindowCloseEventHandler(object sender, WindowCloseEventArgs e);
    public delegate void ShowCreatedWebViewEventHandler(object sender, ShowCreatedWebViewEventArgs e);
    public delegate void ShowPopupMenuEventHandler(object sender, PopupMenuEventArgs e);
}

namespace Awesomium.Windows.Forms {
    /// <summary>
    /// A browser view. Setting Source loads the address in the background; the events follow on the
    /// UI thread once the setter has returned: LoadingFrame, then AddressChanged, TitleChanged and
    /// LoadingFrameComplete, or LoadingFrameFailed. An answer that is not a page goes to WebCore.Download.
    /// </summary>
    public class WebControl : Control {
        private readonly TextBox view = new TextBox() { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
        private readonly List<Uri> visited = new List<Uri>();
        private int position = -1;
        private Uri source;
        private string markup = "";
        private WebRequest request;
        private int loadNumber;

        public event LoadingFrameEventHandler LoadingFrame;
        public event UrlEventHandler AddressChanged;
        public event TitleChangedEventHandler TitleChanged;
        public event FrameEventHandler LoadingFrameComplete;
        public event LoadingFrameFailedEventHandler LoadingFrameFailed;
        public event CertificateErrorEventHandler CertificateError;
        public event PrintCompleteEventHandler PrintComplete;
        public event PrintRequestEventHandler PrintRequest;
        public event PrintOperationEventHandler PrintFailed;
        public event ShowPopupMenuEventHandler ShowPopupMenu;
        public event WindowCloseEventHandler WindowClose;
        public event ShowCreatedWebViewEventHandler ShowCreatedWebView;

        public WebControl() {
            Controls.Add(view);
        }

        public WebSession WebSession { get; set; }

        public string Title { get; private set; } = "";

        public bool HasTitle {
            get { return Title != ""; }
        }

        /// <summary>
        /// The address loaded, or being loaded. Setting it drops the addresses ahead of this one.
        /// </summary>
        public Uri Source {
            get { return source; }
            set {
                visited.RemoveRange(position + 1, visited.Count - position - 1);
                visited.Add(value);
                position = visited.Count - 1;
                Load(value);
            }
        }

        // At either end of the visited list the index is out of range and this throws.
        public void GoBack() {
            Load(visited[position - 1]);
            position--;
        }

        public void GoForward() {
            Load(visited[position + 1]);
            position++;
        }

        public void Reload(bool ignoreCache) {
            Load(source);
        }

        /// <summary>
        /// Cancels the load in progress; it then raises no event.
        /// </summary>
        public void Stop() {
            loadNumber++;
            if (request != null) {
                request.Abort();
            }
        }

        /// <summary>
        /// No script engine: the one expression Interlight sends asks for the markup inside the
        /// document's html element.
        /// </summary>
        public string ExecuteJavascriptWithResult(string javascript) {
            Match html = Regex.Match(markup, "<html[^>]*>(.*)</html>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return html.Success ? html.Groups[1].Value : markup;
        }

        /// <summary>
        /// Writes the page into a new .pdf file in the folder (unrendered: its markup), then raises
        /// PrintComplete with its path. Throws when the folder does not exist.
        /// </summary>
        public void PrintToFile(string outputDirectory, PrintConfig config) {
            string file;
            int number = 0;
            do {
                file = Path.Combine(outputDirectory, "Interlight_" + ++number + ".pdf");
            } while (File.Exists(file));
            File.WriteAllText(file, markup);
            Later(SynchronizationContext.Current, () => PrintComplete?.Invoke(this, new PrintCompleteEventArgs(new[] { file })));
        }

        /// <summary>
        /// Runs on the UI thread once the current handler has returned, with the UI thread's
        /// synchronization context, which Mono leaves out of a posted call.
        /// </summary>
        private static void Later(SynchronizationContext ui, Action raise) {
            ui.Post(state => {
                SynchronizationContext.SetSynchronizationContext(ui);
                raise();
            }, null);
        }

        private void Load(Uri address) {
            Stop();
            int number = loadNumber;
            source = address;
            SynchronizationContext ui = SynchronizationContext.Current;
            Later(ui, () => LoadingFrame?.Invoke(this, new LoadingFrameEventArgs(address)));
            Task.Run(() => {
                string page = "";
                bool isPage = true;
                Uri loaded = address;
                Exception error = null;
                try {
                    request = WebRequest.Create(address);
                    using (WebResponse response = request.GetResponse()) {
                        loaded = response.ResponseUri;
                        // File addresses are pages; an http answer is one when its type says so.
                        string type = response is HttpWebResponse ? response.ContentType : "text/html";
                        isPage = type.StartsWith("text/html") || type.StartsWith("text/plain");
                        if (isPage) {
                            using (StreamReader reader = new StreamReader(response.GetResponseStream())) {
                                page = reader.ReadToEnd();
                            }
                        }
                    }
                }
                catch (Exception ex) {
                    error = ex;
                }
                Later(ui, () => {
                    if (number != loadNumber) {
                        return;
                    }
                    if (error != null) {
                        // The page shows why the load failed.
                        markup = "";
                        Title = "";
                        view.Text = error.Message;
                        WebExceptionStatus status = error is WebException ? ((WebException)error).Status : WebExceptionStatus.UnknownError;
                        if (status == WebExceptionStatus.TrustFailure || status == WebExceptionStatus.SecureChannelFailure) {
                            CertificateError?.Invoke(this, new CertificateErrorEventArgs(address));
                        }
                        LoadingFrameFailed?.Invoke(this, new LoadingFrameFailedEventArgs(address));
                    }
                    else if (!isPage) {
                        WebCore.OnDownload(this, new DownloadEventArgs(loaded));
                    }
                    else {
                        markup = page;
                        source = loaded;
                        Title = WebUtility.HtmlDecode(Regex.Match(markup, "<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups[1].Value).Trim();
                        view.Text = markup;
                        AddressChanged?.Invoke(this, new UrlEventArgs(source));
                        TitleChanged?.Invoke(this, new TitleChangedEventArgs(Title));
                        LoadingFrameComplete?.Invoke(this, new FrameEventArgs(source));
                    }
                });
            });
        }

        protected override void Dispose(bool disposing) {
            Stop();
            base.Dispose(disposing);
        }
    }
}
