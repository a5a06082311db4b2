/*
 * A tabbed web browser window built on Awesomium WebControls. Each real tab page holds one
 * WebControl stored at the same index in the browsers array, and the last page is a "+"
 * placeholder that becomes a real tab as soon as it is selected. The constructor reads the
 * command-line arguments and creates the WebSession; Form1_Load then builds the first browser,
 * wires its events through addEvents and picks the start page. Events raised by the WebControls
 * update tab titles, the address bar, the saved history, the progress bar and a favicon fetched
 * asynchronously through GetCallback. The settings dialogs report back only through
 * Settings.Default.navigateTo, which is consumed and reset to "NONE", and printing and PDF saving
 * share one PrintComplete handler, told apart by isManualSavePage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Awesomium.Core;
using Awesomium.Windows.Forms;
using Interlight.Properties;
using Newtonsoft.Json;
using System.Net;
using System.IO;
using System.Drawing;
using System.Diagnostics;

namespace Interlight {
    public partial class Form1 : Form {
        /// <summary>
        /// Static, so it is shared by every open window; WebCore_Download compares each download
        /// against it so one download is never offered twice in a row, and downloadFromURL sets it
        /// too.
        /// </summary>
        public static string lastDlURL = "";
        /// <summary>
        /// Static value read after the addDownload dialog closes; any non-empty value starts a
        /// DownloadDialog for that address.
        /// </summary>
        public static string customDownloadURL = "";
        /// <summary>
        /// Slot i holds the browser shown on tab page i; the "+" page's slot stays null until
        /// creatingNewWC fills it, and closeTab shifts later slots left so indexes stay aligned
        /// with the pages.
        /// </summary>
        private WebControl[] browsers = new WebControl[100];
        /// <summary>
        /// One dialog reused for every "Save the webpage" request; its FileOk handler is attached
        /// once in Form1_Load.
        /// </summary>
        SaveFileDialog sourcesfd = new SaveFileDialog();
        /// <summary>
        /// One-shot timer that restores full opacity after the certificate-error flash; timer_Tick
        /// turns it off again.
        /// </summary>
        public Timer warn = new Timer();
        /// <summary>
        /// Starts at the home URL, so "Reopen last tab" opens the home page when no tab has been
        /// closed yet.
        /// </summary>
        private string lastTabOpen = Interlight.Properties.Settings.Default.homeUrl;

        /// <summary>
        /// Shared by every WebControl of this window; it is only assigned when the window is not in
        /// tinfoil mode and otherwise stays null.
        /// </summary>
        WebSession session;
        /// <summary>
        /// Set when a PDF save is requested so that PrintComplete renames the produced files
        /// instead of sending them to a printer; PrintComplete clears it again.
        /// </summary>
        bool isManualSavePage;
        /// <summary>
        /// Base name picked in the save dialog, used by PrintComplete to name the PDF it moves.
        /// </summary>
        string saveWebpageFilenameWithoutExtension;
        /// <summary>
        /// The most recent popup-menu request, kept so lbSelect_MouseClick can report the chosen
        /// item back to the page.
        /// </summary>
        PopupMenuEventArgs _MenuArgs;
        /// <summary>
        /// Index of the tab under the last right click, set in bTabs_MouseUp and used by the
        /// context-menu Close; it keeps its old value, initially 0, when a right click hits no tab.
        /// </summary>
        int rightClickedTab;

        // Favicon When Loading Page Stuff
        string sourceImage;
        /// <summary>
        /// Set once Application.Exit has been requested, so the FormClosing that Exit raises is not
        /// cancelled a second time.
        /// </summary>
        bool closing;
        /// <summary>
        /// True when any argument was given; Form1_Load then skips the popup and home page, and
        /// resets it afterwards.
        /// </summary>
        bool cancelHome = false;

        /// <summary>
        /// Private mode: no WebSession is created and addresses are not written to history.
        /// </summary>
        bool loadTinfoil = false;
        /// <summary>
        /// Address from the command line; with several non-tinfoil arguments the last one wins
        /// because each overwrites the previous.
        /// </summary>
        string startUrl;

        /// <summary>
        /// Arguments come from the command line or from another window (new window, private window,
        /// or a page opening a new view). Only fields are set here; navigation waits for
        /// Form1_Load, when the first browser exists.
        /// </summary>
        public Form1(string[] args) {
            InitializeComponent();

            // The literal "interlight:tinfoil" switches to private mode and shows the tinfoil
            // badge; any other argument is taken as a start address.
            foreach (string arg in args) {
                if (arg == "interlight:tinfoil") {
                    tinfoilLbl.Visible = true;
                    cancelHome = true;
                    loadTinfoil = true;
                }
                else {
                    cancelHome = true;
                    // navigate to page once the browser exists
                    startUrl = arg;
                }
            }

            // Create session
            if (loadTinfoil == false) {
                // Any exception from creating the session at this fixed data path is treated as
                // another instance already running.
                try {
                    session = WebCore.CreateWebSession(@"C:\SessionDataPath", WebPreferences.Default);
                }
                catch {
                    // Yes opens Task Manager and lets construction finish; No closes the form.
                    // Close on a form whose window handle does not exist yet disposes it, which is
                    // what callers check with IsDisposed.
                    DialogResult dlgResult = MessageBox.Show("Oops! Due to Awesomium's limitations, you can only open Interlight one instance at a time. Do you want to close the running instance manually?", "Interlight", MessageBoxButtons.YesNo);

                    if (dlgResult == DialogResult.Yes) {
                        Process.Start("Taskmgr.exe");
                    }
                    else {
                        Close();
                    }
                }
            }
        }
        
        /// <summary>
        /// WebCore.Download is an engine-wide event that every open window subscribes to, so
        /// several handlers run for one download. Because lastDlURL is static, only the first opens
        /// a dialog: with two windows and a download of address X, the first handler stores X and
        /// shows the dialog, and the second sees X already stored and does nothing.
        /// </summary>
        private void WebCore_Download(object sender, DownloadEventArgs e) {
            // Cancelling stops the engine's own download; DownloadDialog takes over.
            e.Cancel = true;
            
            if (lastDlURL != e.Url.ToString()) {
                lastDlURL = e.Url.ToString();
                DownloadDialog dlDialog = new DownloadDialog(e.Url.ToString());
                dlDialog.Show();
            }
        }

        /// <summary>
        /// Builds a results URL for the engine chosen in settings, escaping the typed text with
        /// Uri.EscapeDataString, so "a b" is sent as "a%20b". A setting that matches none of the
        /// cases leaves the page unchanged.
        /// </summary>
        private void search() {
            switch (Interlight.Properties.Settings.Default.searchEngine) {
                case "bing":
                    browsers[bTabs.SelectedIndex].Source = new Uri("http://www.bing.com/search?q=" + Uri.EscapeDataString(url.Text));
                    break;
                case "google":
                    browsers[bTabs.SelectedIndex].Source = new Uri("https://www.google.com/search?q=" + Uri.EscapeDataString(url.Text));
                    break;
                case "yahoo":
                    browsers[bTabs.SelectedIndex].Source = new Uri("http://search.yahoo.com/search?p=" + Uri.EscapeDataString(url.Text));
                    break;
                case "wikipedia":
                    browsers[bTabs.SelectedIndex].Source = new Uri("http://en.wikipedia.org/w/index.php?search=" + Uri.EscapeDataString(url.Text));
                    break;
                case "amazon":
                    browsers[bTabs.SelectedIndex].Source = new Uri("http://www.amazon.com/s/&field-keywords=" + Uri.EscapeDataString(url.Text));
                    break;
                case "baidu":
                    browsers[bTabs.SelectedIndex].Source = new Uri("http://www.baidu.com/s?wd=" + Uri.EscapeDataString(url.Text));
                    break;
                case "naver":
                    browsers[bTabs.SelectedIndex].Source = new Uri("http://search.naver.com/search.naver?query=" + Uri.EscapeDataString(url.Text));
                    break;
            }
        }

        /// <summary>
        /// Any exception from going back is ignored, and the same holds for Forward.
        /// </summary>
        private void backToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                browsers[bTabs.SelectedIndex].GoBack();
            }
            catch { }
        }

        private void forwardToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                browsers[bTabs.SelectedIndex].GoForward();
            }
            catch { }
        }

        private void homeToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                browsers[bTabs.SelectedIndex].Source = new Uri(Interlight.Properties.Settings.Default.homeUrl);
            }
            catch {
                try {
                    browsers[bTabs.SelectedIndex].Source = new Uri("http://" + Interlight.Properties.Settings.Default.homeUrl);
                }
                catch (Exception ex) {
                    MessageBox.Show("Failed to navigate. Invalid home page URL, please check that!" + Environment.NewLine + Environment.NewLine + "Detail:" + Environment.NewLine + ex);
                }
            }
        }

        /// <summary>
        /// Builds tab 0 and its browser, appends the "+" page, restores the window size, then
        /// chooses the first page in this order: tinfoil page, command-line address, one-time popup
        /// setting, home page. The browser must exist before any Source is set.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e) {
            // create a browser window
            browsers[0] = new WebControl();
            browsers[0].WebSession = session;
            bTabs.TabPages[0].Controls.Add(browsers[0]);
            browsers[0].Dock = DockStyle.Fill;
            url.Text = browsers[0].Title;
            // Adding the "+" page does not change the selection, so it only becomes a real tab
            // when the user selects it.
            bTabs.TabPages.Add("+");
            addEvents(0);

            // Maximization settings
            if (Settings.Default.isMax) {
                WindowState = FormWindowState.Maximized;
            }
            else {
                Size = Settings.Default.formSize;
            }

            // Go to home page if not Tinfoil

            if (loadTinfoil) {
                browsers[bTabs.SelectedIndex].Source = new Uri("http://browser.example/Interlight/tinfoil/tinpage.html");
            }
            else if (startUrl != null) {
                // navigate to page
                try {
                    browsers[bTabs.SelectedIndex].Source = new Uri(startUrl);
                }
                catch {
                    try {
                        browsers[bTabs.SelectedIndex].Source = new Uri("http://" + startUrl);
                    }
                    catch {
                        MessageBox.Show("Failed to navigate.");
                    }
                }
            }
            else {
                if (cancelHome != true) {
                    // ...or go to popup if requested to override home
                    if (Interlight.Properties.Settings.Default.popup != "NONE") {
                        try {
                            browsers[bTabs.SelectedIndex].Source = new Uri(Interlight.Properties.Settings.Default.popup);
                        }
                        catch {
                            try {
                                browsers[bTabs.SelectedIndex].Source = new Uri("http://" + Interlight.Properties.Settings.Default.popup);
                            }
                            catch {
                                MessageBox.Show("Failed to navigate.");
                            }
                        }
                        Interlight.Properties.Settings.Default.popup = "NONE";
                    }
                    else {
                        try {
                            browsers[bTabs.SelectedIndex].Source = new Uri(Interlight.Properties.Settings.Default.homeUrl);
                            url.Text = Interlight.Properties.Settings.Default.homeUrl;
                        }
                        catch {
                            try {
                                browsers[bTabs.SelectedIndex].Source = new Uri("http://" + Interlight.Properties.Settings.Default.homeUrl);
                                url.Text = Interlight.Properties.Settings.Default.homeUrl;
                            }
                            catch {
                                MessageBox.Show("Failed to navigate.");
                            }
                        }
                    }
                    // Gives keyboard focus to the page rather than the address bar.
                    browsers[bTabs.SelectedIndex].Select();
                }
            }

            // Cleared so that later code never sees the start-up override.
            cancelHome = false;

            // Tooltips
            ToolTip tlTip = new ToolTip();
            // The tooltip explains the warning icon that CertificateError shows.
            tlTip.SetToolTip(warningBox, "The security certificate for this website has an error. It is highly recommended you do not perform payments through this website, as it may be malicious.");

            // Other
            WebCore.Download += new DownloadEventHandler(WebCore_Download);
            // FileOk fires only when the user confirms a file name, so sfd_FileOk never runs on
            // Cancel.
            sourcesfd.FileOk += new System.ComponentModel.CancelEventHandler(sfd_FileOk);
            warn.Tick += new EventHandler(timer_Tick);
        }

        /// <summary>
        /// Turns the timer off on its first tick, so the dimming lasts a single 500 ms interval.
        /// </summary>
        void timer_Tick(object sender, EventArgs e) {
            warn.Enabled = false;
            this.Opacity = 1;
        }

        /// <summary>
        /// Opens the settings dialog modally on its history page. After it closes, a navigateTo
        /// value other than "NONE" is loaded into the selected tab and reset, which is how the
        /// dialog asks the browser to open an entry. Favorites, Settings and Add to Favorites
        /// follow the same exchange.
        /// </summary>
        private void historyToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                var settings = new settings();
                settings.currentPage(browsers[bTabs.SelectedIndex].Source.ToString());
                settings.selectTab(2);
                settings.ShowDialog();
            }
            catch { }

            // Navigate to page set if page is set
            if (Interlight.Properties.Settings.Default.navigateTo != "NONE") {
                try {
                    browsers[bTabs.SelectedIndex].Source = new Uri(Interlight.Properties.Settings.Default.navigateTo);
                }
                catch {
                    try {
                        browsers[bTabs.SelectedIndex].Source = new Uri("http://" + Interlight.Properties.Settings.Default.navigateTo);
                    }
                    catch {
                        MessageBox.Show("Failed to navigate.");
                    }
                }
                Interlight.Properties.Settings.Default.navigateTo = "NONE";
            }
        }

        /// <summary>
        /// Saves the window state on every close. When this is the last open form and Exit has not
        /// been requested yet, this close is cancelled and Application.Exit is called; Exit raises
        /// FormClosing again, and with closing already true the close goes ahead. Settings are
        /// therefore saved twice for the last window.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e) {
            // A closed window no longer handles downloads.
            WebCore.Download -= new DownloadEventHandler(WebCore_Download);

            // formSize is only stored for a normal window, because a maximized Size would
            // overwrite the size to restore.
            if (WindowState == FormWindowState.Maximized) {
                Interlight.Properties.Settings.Default.isMax = true;
                Interlight.Properties.Settings.Default.Save();
            }
            else {
                Interlight.Properties.Settings.Default.isMax = false;
                Interlight.Properties.Settings.Default.formSize = Size;
                Interlight.Properties.Settings.Default.Save();
            }

            // Example: with one window open, the first pass finds Count 1 and closing false,
            // cancels and calls Exit; the second pass finds closing true and lets the form close.
            if (Application.OpenForms.Count == 1 && !closing) {
                e.Cancel = true;
                closing = true;
                Application.Exit();
            }
        }

        private void favoritesToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                var settings = new settings();
                settings.currentPage(browsers[bTabs.SelectedIndex].Source.ToString());
                settings.selectTab(3);
                settings.ShowDialog();
            }
            catch { }

            // Navigate to page set if page is set
            if (Interlight.Properties.Settings.Default.navigateTo != "NONE") {
                try {
                    browsers[bTabs.SelectedIndex].Source = new Uri(Interlight.Properties.Settings.Default.navigateTo);
                }
                catch {
                    try {
                        browsers[bTabs.SelectedIndex].Source = new Uri("http://" + Interlight.Properties.Settings.Default.navigateTo);
                    }
                    catch {
                        MessageBox.Show("Failed to navigate.");
                    }
                }
                Interlight.Properties.Settings.Default.navigateTo = "NONE";
            }
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                var settings = new settings();
                settings.currentPage(browsers[bTabs.SelectedIndex].Source.ToString());
                settings.selectTab(0);
                settings.ShowDialog();
            }
            catch { }

            // Navigate to page set if page is set
            if (Interlight.Properties.Settings.Default.navigateTo != "NONE") {
                try {
                    browsers[bTabs.SelectedIndex].Source = new Uri(Interlight.Properties.Settings.Default.navigateTo);
                }
                catch {
                    try {
                        browsers[bTabs.SelectedIndex].Source = new Uri("http://" + Interlight.Properties.Settings.Default.navigateTo);
                    }
                    catch {
                        MessageBox.Show("Failed to navigate.");
                    }
                }
                Interlight.Properties.Settings.Default.navigateTo = "NONE";
            }
        }

        /// <summary>
        /// The window is only shown when its constructor did not close it.
        /// </summary>
        private void newWindowToolStripMenuItem_Click(object sender, EventArgs e) {
            // Open Form1
            // With no arguments, the new window loads the popup override or the home page.
            Form1 _Form1 = new Form1(new string[] { });
            // The new window has already closed itself when the user declined to close another instance.
            if (!_Form1.IsDisposed) {
                _Form1.Show();
            }
        }

        /// <summary>
        /// Array.IndexOf finds the tab of the control that raised the event; an empty title falls
        /// back to the page's address.
        /// </summary>
        private void Awesomium_Windows_Forms_WebControl_TitleChanged(object sender, TitleChangedEventArgs e) {
            // The page's own tab is named, which need not be the selected one.
            int index = Array.IndexOf(browsers, sender);
            if (e.Title != "") {
                bTabs.TabPages[index].Text = e.Title;
            }
            else {
                bTabs.TabPages[index].Text = browsers[index].Source.ToString();
            }
        }

        /// <summary>
        /// A page asking to close its window closes the whole form, including every tab.
        /// </summary>
        private void Awesomium_Windows_Forms_WebControl_WindowClose(object sender, WindowCloseEventArgs e) {
            Close();
        }

        /// <summary>
        /// A page opening a new view gets a separate window started with the target address as its
        /// only argument. The selected tab is then relabelled and its favicon requested again.
        /// </summary>
        private void Awesomium_Windows_Forms_WebControl_ShowCreatedWebView(object sender, ShowCreatedWebViewEventArgs e) {
            Form1 _Form1 = new Form1(new string[] { e.TargetURL.ToString() });
            if (!_Form1.IsDisposed) {
                _Form1.Show();
            }

            if (browsers[bTabs.SelectedIndex].HasTitle) {
                bTabs.TabPages[bTabs.SelectedIndex].Text = browsers[bTabs.SelectedIndex].Title;
            }
            else {
                bTabs.TabPages[bTabs.SelectedIndex].Text = browsers[bTabs.SelectedIndex].Source.ToString();
            }

            // get the favicon for this site
            try {
                sourceImage = "http://" + browsers[bTabs.SelectedIndex].Source.Host + "/favicon.ico";
                WebRequest sourceRequest = WebRequest.Create(sourceImage);
                // The request is passed as the async state so GetCallback can finish it; if
                // building the request throws, the icon is cleared.
                sourceRequest.BeginGetResponse(new AsyncCallback(GetCallback), sourceRequest);
            }
            catch {
                favicon.Image = null;
            }
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                browsers[bTabs.SelectedIndex].Reload(true); // whatever tab we're looking at
            }
            catch { }
        }

        /// <summary>
        /// The progress bar has only two states set here: 50 whenever any frame in any tab starts
        /// loading, and 100 when one completes or fails.
        /// </summary>
        private void Awesomium_Windows_Forms_WebControl_LoadingFrame(object sender, LoadingFrameEventArgs e) {
            pb.Value = 50;
        }

        private void Awesomium_Windows_Forms_WebControl_LoadingFrameComplete(object sender, FrameEventArgs e) {
            pb.Value = 100;

            // Only the selected tab's page is checked, and only the path part is compared, so a
            // subframe or another tab's frame with a different path does not change the title or
            // icon.
            if (browsers[bTabs.SelectedIndex].Source.AbsolutePath == e.Url.AbsolutePath) {
                // Get title
                if (browsers[bTabs.SelectedIndex].HasTitle) {
                    bTabs.TabPages[bTabs.SelectedIndex].Text = browsers[bTabs.SelectedIndex].Title;
                }
                else {
                    bTabs.TabPages[bTabs.SelectedIndex].Text = browsers[bTabs.SelectedIndex].Source.ToString();
                }

                // get the favicon for this site
                try {
                    sourceImage = "http://" + browsers[bTabs.SelectedIndex].Source.Host + "/favicon.ico";
                    WebRequest sourceRequest = WebRequest.Create(sourceImage);
                    sourceRequest.BeginGetResponse(new AsyncCallback(GetCallback), sourceRequest);
                }
                catch {
                    favicon.Image = null;
                }
            }
        }

        /// <summary>
        /// Same updates as a completed load, all inside an outer try so no exception leaves the
        /// handler.
        /// </summary>
        private void Awesomium_Windows_Forms_WebControl_LoadingFrameFailed(object sender, LoadingFrameFailedEventArgs e) {
            try {
                pb.Value = 100;

                if (browsers[bTabs.SelectedIndex].Source.AbsolutePath == e.Url.AbsolutePath) {
                    // Get title
                    if (browsers[bTabs.SelectedIndex].HasTitle) {
                        bTabs.TabPages[bTabs.SelectedIndex].Text = browsers[bTabs.SelectedIndex].Title;
                    }
                    else {
                        bTabs.TabPages[bTabs.SelectedIndex].Text = browsers[bTabs.SelectedIndex].Source.ToString();
                    }

                    // get the favicon for this site
                    try {
                        sourceImage = "http://" + browsers[bTabs.SelectedIndex].Source.Host + "/favicon.ico";
                        WebRequest sourceRequest = WebRequest.Create(sourceImage);
                        sourceRequest.BeginGetResponse(new AsyncCallback(GetCallback), sourceRequest);
                    }
                    catch {
                        favicon.Image = null;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs for each address change in any tab. It hides the certificate warning, marks the
        /// changed tab as loading, updates the address bar and history, and swaps in the loading
        /// image that GetCallback later replaces with the favicon.
        /// </summary>
        private void Awesomium_Windows_Forms_WebControl_AddressChanged(object sender, UrlEventArgs e) {
            // Warning symbol hide
            warningBox.Visible = false;

            // Title "loading" status, on the page's own tab
            int index = Array.IndexOf(browsers, sender);
            bTabs.TabPages[index].Text = "Navigating...";

            // about:blank is kept out of the address bar, its dropdown and the history. The address
            // bar shows the selected tab's address only.
            if (e.Url.ToString() != "about:blank") {
                // Only the selected tab's address goes into the address bar, so background tabs
                // never overwrite what the user sees.
                if (index == bTabs.SelectedIndex) {
                    url.Text = e.Url.ToString();
                }
                // Every address is appended to the dropdown, duplicates included.
                url.Items.Add(e.Url.ToString());
                try {
                    // The tinfoil badge is made visible only in the constructor's private mode, so
                    // its visibility doubles as the flag that keeps addresses out of history.
                    if (tinfoilLbl.Visible != true) {
                        // History is saved on every navigation; any failure to add or save is
                        // ignored.
                        Interlight.Properties.Settings.Default.history.Add(e.Url.ToString());
                        Interlight.Properties.Settings.Default.Save();
                    }
                }
                catch { }
                // Puts the caret at the start with nothing selected.
                url.Select(0, 0);

                // Set focus to the webpage
                browsers[bTabs.SelectedIndex].Focus();
            }

            // loading image (and clear old image)
            // loading.gif is read from the current working directory on every address change.
            Image oldImage = favicon.Image;
            // The old image is disposed only after the PictureBox holds the new one, so a disposed
            // image is never on display.
            favicon.Image = Image.FromFile("loading.gif");
            if (oldImage != null) {
                oldImage.Dispose();
            }
        }

        /// <summary>
        /// Finishes the favicon request started after a page load. Any failure, such as a
        /// WebException for a missing icon or an image that cannot be decoded, is ignored and the
        /// loading image stays.
        /// </summary>
        void GetCallback(IAsyncResult result) {
            // The async state was set to the original WebRequest instance
            WebRequest request = result.AsyncState as WebRequest;

            // Make sure we have the valid request
            if (request != null) {
                try {
                    using (WebResponse response = request.EndGetResponse(result)) {
                        Stream responseStream = response.GetResponseStream();

                        Image img = Image.FromStream(responseStream);
                        response.Close();
                        responseStream.Close();
                        responseStream.Dispose();

                        // This callback runs on a pool thread, so the image is set on the UI thread.
                        favicon.BeginInvoke(new Action(() => {
                            Image oldImage = favicon.Image;
                            favicon.Image = img;
                            if (oldImage != null) {
                                oldImage.Dispose();
                            }
                        }));
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Shows the warning icon and dims the window to half opacity; the warn timer restores it
        /// after 500 ms.
        /// </summary>
        private void Awesomium_Windows_Forms_WebControl_CertificateError(object sender, CertificateErrorEventArgs e) {
            warningBox.Visible = true;

            // quick warning notification
            this.Opacity = 0.5;
            warn.Interval = 500;
            warn.Enabled = true;
        }

        /// <summary>
        /// Draws a page's dropdown with lbSelect, placed just below the element's bounds and as
        /// wide as them. The height holds at most 10 items: with ItemHeight 16, 4 items give 64 px
        /// and 25 items give 160 px.
        /// </summary>
        private void Awesomium_Windows_Forms_WebControl_ShowPopupMenu(object sender, PopupMenuEventArgs e) {
            lbSelect.Items.Clear();
            uint count = e.Info.Count;
            for (uint i = 0; i < count; i++)
                lbSelect.Items.Add(e.Info[i].Label);
            lbSelect.Bounds = new System.Drawing.Rectangle() {
                X = e.Info.Bounds.X,
                Y = e.Info.Bounds.Y + e.Info.Bounds.Height,
                Height = (count <= 10 ? (int)(e.Info.ItemHeight * count) : e.Info.ItemHeight * 10),
                Width = e.Info.Bounds.Width
            };
            lbSelect.Visible = true;
            // Preselects the option the page reports as current.
            lbSelect.SelectedIndex = e.Info.SelectedItem;
            lbSelect.Focus();
            // Stored so the click handler can answer the same request.
            _MenuArgs = e;
        }

        /// <summary>
        /// Sends the clicked index back to the page, hides the list and returns focus to the page.
        /// </summary>
        private void lbSelect_MouseClick(object sender, MouseEventArgs e) {
            _MenuArgs.Info.Select(lbSelect.SelectedIndex);
            lbSelect.Visible = false;
            // Set focus to the webpage
            browsers[bTabs.SelectedIndex].Focus();
        }

        /// <summary>
        /// Leaving the list hides it without sending a choice to the page.
        /// </summary>
        private void lbSelect_LostFocus(object sender, EventArgs e) {
            lbSelect.Visible = false;
        }

        /// <summary>
        /// Stops loading, clears the icon and labels the tab "Stopped".
        /// </summary>
        private void stopToolStripMenuItem_Click(object sender, EventArgs e) {
            browsers[bTabs.SelectedIndex].Stop();
            favicon.Image = null;
            bTabs.TabPages[bTabs.SelectedIndex].Text = "Stopped";
        }

        /// <summary>
        /// The tinfoil argument skips session creation, so this constructor never reaches the path
        /// that closes the form and no IsDisposed check is made.
        /// </summary>
        private void privateToolStripMenuItem_Click(object sender, EventArgs e) {
            // Open Form1
            Form1 _Form1 = new Form1(new string[] { "interlight:tinfoil" });
            _Form1.Show();
        }

        /// <summary>
        /// The page text is taken from the html element's innerHTML, so the doctype and the html
        /// tag itself are not included. Any failure, including a result that is not a string, is
        /// ignored and no viewer opens.
        /// </summary>
        private void viewSourceToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                string source = (string)browsers[bTabs.SelectedIndex].ExecuteJavascriptWithResult(@"document.getElementsByTagName('html')[0].innerHTML");
                var textForm = new textViewer();

                if (browsers[bTabs.SelectedIndex].HasTitle) {
                    textForm.loadText("Interlight -> " + browsers[bTabs.SelectedIndex].Title + " [Source View]", source);
                }
                else {
                    textForm.loadText("Interlight [Source View]", source);
                }

                textForm.turnWrapOff();
                textForm.Show();
            }
            catch { }
        }

        /// <summary>
        /// Unlike the other settings entries this call has no try, so an exception here is not
        /// swallowed.
        /// </summary>
        private void addToFavoritesToolStripMenuItem_Click(object sender, EventArgs e) {
            // settings UI favorite adding
            var settings = new settings();
            settings.currentPage(browsers[bTabs.SelectedIndex].Source.ToString());
            settings.selectTab(99);
            settings.ShowDialog();

            if (Interlight.Properties.Settings.Default.navigateTo != "NONE") {
                try {
                    browsers[bTabs.SelectedIndex].Source = new Uri(Interlight.Properties.Settings.Default.navigateTo);
                }
                catch {
                    try {
                        browsers[bTabs.SelectedIndex].Source = new Uri("http://" + Interlight.Properties.Settings.Default.navigateTo);
                    }
                    catch {
                        MessageBox.Show("Failed to navigate.");
                    }
                }
                Interlight.Properties.Settings.Default.navigateTo = "NONE";
            }
        }

        private void shrinkURLToBitlyToolStripMenuItem_Click(object sender, EventArgs e) {
            // currentUrl is set before Show so the form has the address when it appears.
            ShrinkURL _Shrink = new ShrinkURL();
            _Shrink.currentUrl = browsers[bTabs.SelectedIndex].Source.ToString();
            _Shrink.Show();
        }

        /// <summary>
        /// The addDownload dialog is modal, so customDownloadURL is read only after it closes.
        /// Storing the address in lastDlURL makes WebCore_Download ignore an engine download event
        /// for the same address.
        /// </summary>
        private void downloadFromURLToolStripMenuItem_Click(object sender, EventArgs e) {
            // Enter a URL
            addDownload _addDownload = new addDownload();
            _addDownload.ShowDialog();

            if (customDownloadURL != "") {
                lastDlURL = customDownloadURL;
                DownloadDialog dlDialog = new DownloadDialog(customDownloadURL);
                dlDialog.Show();
            }
        }

        /// <summary>
        /// Only the dialog is shown here; ShowDialog's result is ignored because the save runs from
        /// sfd_FileOk.
        /// </summary>
        private void saveTheWebpageToolStripMenuItem_Click(object sender, EventArgs e) {
            sourcesfd.Filter = "HTML Document|*.html|PDF Document|*.pdf|HTM Document|*.htm|Text File|*.txt|All Files|*.*";
            sourcesfd.DefaultExt = "html";
            // The page title is the suggested name; DefaultExt adds ".html" when the user types no
            // extension.
            sourcesfd.FileName = browsers[bTabs.SelectedIndex].Title;
            sourcesfd.ShowDialog();
        }

        /// <summary>
        /// A ".pdf" choice prints the page into the chosen folder and leaves renaming to
        /// PrintComplete; any other extension writes the page's innerHTML as text. The comparison
        /// is exact, so "Page.PDF" is saved as text.
        /// </summary>
        private void sfd_FileOk(object sender, System.ComponentModel.CancelEventArgs e) {
            // Check if the user wants to grab a .pdf file
            // because Awesomium handles that a bit differently
            if (Path.GetExtension(sourcesfd.FileName) == ".pdf") {
                try {
                    // Print the webpage
                    browsers[bTabs.SelectedIndex].PrintToFile(Path.GetDirectoryName(sourcesfd.FileName), PrintConfig.Default);

                    // Rename Ugly _1 to something cool
                    isManualSavePage = true; // set here so that we don't clash with the global print
                    // Only the base name is kept; PrintComplete adds ".pdf" and puts the file in
                    // the folder the engine wrote to.
                    saveWebpageFilenameWithoutExtension = Path.GetFileNameWithoutExtension(sourcesfd.FileName);
                }
                catch {
                    MessageBox.Show("Interlight could not write to the path specified.", "Error");
                }
            }
            else {
                // StreamWriter creates or overwrites the file; the save dialog has already asked
                // before an existing file is replaced.
                using (StreamWriter outputFile = new StreamWriter(sourcesfd.FileName)) {
                    try {
                        // Save the webpage
                        outputFile.WriteLine(browsers[bTabs.SelectedIndex].ExecuteJavascriptWithResult("document.getElementsByTagName('html')[0].innerHTML").ToString());
                    }
                    catch (Exception ex) {
                        MessageBox.Show("An error occured during saving the webpage: " + ex.Message + Environment.NewLine + Environment.NewLine + ex);
                    }
                    outputFile.Close();
                }
            }
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e) {
            OnPrint();
        }

        private void OnPrint() {
            try {
                browsers[bTabs.SelectedIndex].PrintToFile(Environment.ExpandEnvironmentVariables("%HOMEDRIVE%%HOMEPATH%") + "\\Desktop", PrintConfig.Default);
            }
            catch {
                MessageBox.Show("Could not write to desktop!", "Error");
            }
        }

        /// <summary>
        /// Page-started prints are marked handled and routed through OnPrint, so they also end up
        /// as a PDF on the Desktop.
        /// </summary>
        private void Awesomium_Windows_Forms_WebControl_PrintRequest(object sender, PrintRequestEventArgs e) {
            e.Handled = true;
            OnPrint();
        }

        /// <summary>
        /// Both printing and PDF saving end here. In print mode each produced file is opened with
        /// the shell "print" verb; if that fails it is opened normally, and if that fails too the
        /// user is told where the file is.
        /// </summary>
        void Awesomium_Windows_Forms_WebControl_PrintComplete(object sender, PrintCompleteEventArgs e) {
            if (isManualSavePage == false) {
                foreach (string file in e.Files) {
                    Process cmd = new Process();
                    cmd.StartInfo = new ProcessStartInfo() {
                        CreateNoWindow = true,
                        Verb = "print",
                        FileName = file,
                    };
                    try {
                        cmd.Start();
                        System.Windows.Forms.MessageBox.Show("The webpage is being printed. If you do not need to re-print the webpage again, delete the PDF in your desktop after printing.", "Interlight - Printing");
                    }
                    catch {
                        try {
                            System.Diagnostics.Process.Start(file);
                            System.Windows.Forms.MessageBox.Show("Interlight could not find a program on your computer that prints .PDF files. The webpage PDF on your desktop will be opened directly.", "Interlight - Printing");
                        }
                        catch {
                            System.Windows.Forms.MessageBox.Show("An error occured while attempting to print. You can print the page manually by printing " + Path.GetFileName(file) + " from your desktop.", "Error");
                        }
                    }
                }
            }
            else {
                // The flag is cleared first so the next completion is treated as a normal print
                // again.
                isManualSavePage = false;
                foreach (string file in e.Files) {
                    // The save dialog has already asked before a file of that name is replaced.
                    string target = Path.GetDirectoryName(file) + @"\" + saveWebpageFilenameWithoutExtension + ".pdf";
                    // File.Delete does nothing when the file is missing, and clearing the target
                    // first keeps File.Move from failing on an existing file.
                    File.Delete(target);
                    File.Move(file, target);
                }
            }
        }

        /// <summary>
        /// Reports a failed print or PDF save with a message.
        /// </summary>
        void Awesomium_Windows_Forms_WebControl_PrintFailed(object sender, PrintOperationEventArgs e) {
            MessageBox.Show("The printing request failed.");
        }

        /// <summary>
        /// Selecting the "+" page turns it into a real tab first, because the next line reads that
        /// page's browser and the "+" slot is empty.
        /// </summary>
        private void bTabs_SelectedIndexChanged(object sender, EventArgs e) {
            if (bTabs.SelectedIndex == bTabs.TabPages.Count - 1) {
                newTab();
            }

            url.Text = browsers[bTabs.SelectedIndex].Source.ToString();
        }

        /// <summary>
        /// cIndex is taken before creatingNewWC appends the new "+", so it points at the page just
        /// converted. With pages [Main, +], cIndex is 1 and afterwards the pages are [Main,
        /// Navigating..., +].
        /// </summary>
        private void newTab() {
            int cIndex = bTabs.TabPages.Count - 1;
            creatingNewWC();
            try {
                browsers[cIndex].Source = new Uri(Interlight.Properties.Settings.Default.homeUrl);
            }
            catch {
                try {
                    browsers[cIndex].Source = new Uri("http://" + Interlight.Properties.Settings.Default.homeUrl);
                }
                catch {
                    MessageBox.Show("Failed to navigate.");
                }
            }
        }

        /// <summary>
        /// Turns the current "+" page into a real tab: labels it, creates a browser in the matching
        /// slot with this window's session, wires its events and appends a fresh "+" page.
        /// </summary>
        private void creatingNewWC() {
            int cIndex = bTabs.TabPages.Count - 1;
            bTabs.TabPages[cIndex].Text = "Navigating...";
            browsers[cIndex] = new WebControl();
            browsers[cIndex].WebSession = session;
            bTabs.TabPages[cIndex].Controls.Add(browsers[cIndex]);
            browsers[cIndex].Dock = DockStyle.Fill;
            addEvents(cIndex);
            bTabs.TabPages.Add("+");
        }

        /// <summary>
        /// Like newTab but loads the given address; it does not change the selection, so callers
        /// select the tab themselves.
        /// </summary>
        private void newTabWithoutButton(string url) {
            int cIndex = bTabs.TabPages.Count - 1;
            creatingNewWC();
            try {
                browsers[cIndex].Source = new Uri(url);
            }
            catch {
                try {
                    browsers[cIndex].Source = new Uri("http://" + url);
                }
                catch {
                    MessageBox.Show("Failed to navigate.");
                }
            }

        }

        /// <summary>
        /// Handlers that look up their tab with Array.IndexOf(browsers, sender) depend on the
        /// control being stored in the array before any event arrives, which creatingNewWC and
        /// Form1_Load ensure by calling this last.
        /// </summary>
        private void addEvents(int index) {
            browsers[index].PrintRequest += new PrintRequestEventHandler(Awesomium_Windows_Forms_WebControl_PrintRequest);
            browsers[index].PrintComplete += new PrintCompleteEventHandler(Awesomium_Windows_Forms_WebControl_PrintComplete);
                    browsers[index].PrintFailed += new PrintOperationEventHandler(Awesomium_Windows_Forms_WebControl_PrintFailed);
                    browsers[index].ShowPopupMenu += new ShowPopupMenuEventHandler(Awesomium_Windows_Forms_WebControl_ShowPopupMenu);
                    browsers[index].TitleChanged += new TitleChangedEventHandler(Awesomium_Windows_Forms_WebControl_TitleChanged);
                    browsers[index].CertificateError += new CertificateErrorEventHandler(Awesomium_Windows_Forms_WebControl_CertificateError);
                    browsers[index].AddressChanged += new UrlEventHandler(Awesomium_Windows_Forms_WebControl_AddressChanged);
                    browsers[index].LoadingFrameFailed += new LoadingFrameFailedEventHandler(Awesomium_Windows_Forms_WebControl_LoadingFrameFailed);
                    browsers[index].LoadingFrameComplete += new FrameEventHandler(Awesomium_Windows_Forms_WebControl_LoadingFrameComplete);
                    browsers[index].LoadingFrame += new LoadingFrameEventHandler(Awesomium_Windows_Forms_WebControl_LoadingFrame);
                    browsers[index].WindowClose += new WindowCloseEventHandler(Awesomium_Windows_Forms_WebControl_WindowClose);
                    browsers[index].ShowCreatedWebView += new ShowCreatedWebViewEventHandler(Awesomium_Windows_Forms_WebControl_ShowCreatedWebView);
        }



        /// <summary>
        /// Records the selected tab's address for "Reopen last tab". With only one real tab, Count
        /// is 2, so that tab goes home instead of closing; a right click on the "+" page closes
        /// nothing.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e) {
            if (Uri.IsWellFormedUriString(browsers[bTabs.SelectedIndex].Source.ToString(), UriKind.RelativeOrAbsolute)) {
                lastTabOpen = browsers[bTabs.SelectedIndex].Source.ToString();
            }

            if (bTabs.TabPages.Count == 2) {
                try {
                    browsers[0].Source = new Uri(Interlight.Properties.Settings.Default.homeUrl);
                }
                catch {
                    try {
                        browsers[0].Source = new Uri("http://" + Interlight.Properties.Settings.Default.homeUrl);
                    }
                    catch {
                        MessageBox.Show("Failed to navigate.");
                    }
                }
                return;
            }

            if (rightClickedTab != bTabs.TabPages.Count - 1) {
                closeTab(rightClickedTab);
            }
        }

        /// <summary>
        /// Detaches, removes and disposes the tab, then shifts later browsers left. Closing index 1
        /// of [A, B, C, +] leaves pages [A, C, +] and browsers [A, C, null, ...].
        /// </summary>
        private void closeTab(int index) {
            bTabs.TabPages[index].Controls.Remove(browsers[index]);
            bTabs.TabPages.RemoveAt(index);
            browsers[index].Dispose();

            // keep browsers aligned with the remaining tabs
            for (int i = index; i < browsers.Length - 1; i++)
                browsers[i] = browsers[i + 1];
            browsers[browsers.Length - 1] = null;
        }

        /// <summary>
        /// Records which tab was right-clicked so the context menu's Close knows which tab to
        /// remove.
        /// </summary>
        private void bTabs_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                for (int i = 0; i < bTabs.TabCount; i++) {
                    if (bTabs.GetTabRect(i).Contains(e.Location)) {
                        rightClickedTab = i;
                    }
                }
            }
        }

        private void url_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyData == Keys.Return) {
                // Suppressing the key press keeps Enter from reaching the combo box as a
                // character.
                e.SuppressKeyPress = true;
                if (url.Text.StartsWith("ftp://")) {
                    Process.Start("explorer.exe", url.Text);
                }
                else if (!Uri.IsWellFormedUriString(url.Text, UriKind.RelativeOrAbsolute)) {
                    search();
                }
                else if (!url.Text.Contains('.')) {
                    search();
                }
                else {
                    try {
                        browsers[bTabs.SelectedIndex].Source = new Uri(url.Text);
                    }
                    catch {
                        try {
                            browsers[bTabs.SelectedIndex].Source = new Uri("http://" + url.Text);
                        }
                        catch {
                            MessageBox.Show("Failed to navigate.");
                        }
                    }
                    browsers[bTabs.SelectedIndex].Focus();
                }
            }
        }

        /// <summary>
        /// The new tab sits just before the "+" page, at Count - 2; selecting it updates the
        /// address bar through bTabs_SelectedIndexChanged without creating another tab.
        /// </summary>
        private void reopenLastTabToolStripMenuItem_Click(object sender, EventArgs e) {
            newTabWithoutButton(lastTabOpen);
            bTabs.SelectedIndex = bTabs.TabPages.Count - 2;
        }
    }
}
