using System;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace Interlight {
    public partial class ShrinkURL : Form {
        public string currentUrl;

        public ShrinkURL() {
            InitializeComponent();
        }

        /// <summary>
        /// Asks the URL-shortening service (Bitly's v3 "shorten" call, at the shortenerApi setting)
        /// for a short link, and shows it selected, or why there is none.
        /// </summary>
        private async void ShrinkURL_Load(object sender, EventArgs e) {
            try {
                using (WebClient client = new WebClient()) {
                    JObject answer = JObject.Parse(await client.DownloadStringTaskAsync(Properties.Settings.Default.shortenerApi + Uri.EscapeDataString(currentUrl)));
                    if ((int)answer["status_code"] == 200) {
                        shortBox.Text = (string)answer["data"]["url"];
                        shortBox.SelectAll();
                        shortBox.Focus();
                    }
                    else {
                        shortBox.Text = "The URL could not be shrunk: " + answer["status_txt"];
                    }
                }
            }
            catch (Exception ex) {
                shortBox.Text = "The URL could not be shrunk: " + ex.Message;
            }
        }
    }
}
