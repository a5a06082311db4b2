/*
 * Downloads one address into the Downloads folder under the user's profile and shows its progress
 * and outcome. The constructor keeps the address and hooks the client's progress and completion
 * events. The Load handler then works out the target path and starts the asynchronous download,
 * and the two handlers update the bar and the status text as the events arrive. The path is kept
 * in a field because the completion handler reports it.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Interlight {
    public partial class DownloadDialog : Form {
        string url;
        string file;
        WebClient client = new WebClient();

        public DownloadDialog(string url) {
            InitializeComponent();
            this.url = url;
            client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
            client.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);
        }

        /// <summary>
        /// The file goes into the Downloads folder under the user's profile, named after the
        /// address's last segment.
        /// </summary>
        private void DownloadDialog_Load(object sender, EventArgs e) {
            try {
                Uri address = new Uri(url);
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");
                Directory.CreateDirectory(folder);
                file = Path.Combine(folder, Path.GetFileName(address.LocalPath));
                status.Text = "Downloading " + url;
                // A bad address or a folder that can't be made throws before the transfer starts
                // and lands in the catch below; failures during the transfer arrive later as
                // e.Error in the completion handler.
                client.DownloadFileAsync(address, file);
            }
            catch (Exception ex) {
                status.Text = "The download failed: " + ex.Message;
            }
        }

        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e) {
            progress.Value = e.ProgressPercentage;
        }

        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e) {
            if (e.Error != null) {
                status.Text = "The download failed: " + e.Error.Message;
            }
            else {
                progress.Value = 100;
                status.Text = "Saved to " + file;
            }
        }
    }
}
