using System;
using System.Linq;
using System.Windows.Forms;

namespace Interlight {
    public partial class settings : Form {
        string page;

        public settings() {
            InitializeComponent();
            homeBox.Text = Properties.Settings.Default.homeUrl;
            engineBox.SelectedItem = Properties.Settings.Default.searchEngine;
            historyList.Items.AddRange(Properties.Settings.Default.history.Cast<string>().ToArray());
            favoritesList.Items.AddRange(Properties.Settings.Default.favorites.Cast<string>().ToArray());
        }

        /// <summary>
        /// The address open in the window, which "Add to Favorites" adds.
        /// </summary>
        public void currentPage(string address) {
            page = address;
        }

        /// <summary>
        /// 0 General, 1 Search, 2 History, 3 Favorites. 99 adds the current page to the favorites
        /// (once) and shows them.
        /// </summary>
        public void selectTab(int index) {
            if (index == 99) {
                if (!Properties.Settings.Default.favorites.Contains(page)) {
                    Properties.Settings.Default.favorites.Add(page);
                    Properties.Settings.Default.Save();
                    favoritesList.Items.Add(page);
                }
                index = 3;
            }
            tabs.SelectedIndex = index;
        }

        /// <summary>
        /// Choosing a visited or favorite address hands it to Form1 through navigateTo.
        /// </summary>
        private void list_DoubleClick(object sender, EventArgs e) {
            ListBox list = (ListBox)sender;
            if (list.SelectedItem != null) {
                Properties.Settings.Default.navigateTo = list.SelectedItem.ToString();
                Close();
            }
        }

        private void settings_FormClosed(object sender, FormClosedEventArgs e) {
            Properties.Settings.Default.homeUrl = homeBox.Text;
            Properties.Settings.Default.searchEngine = engineBox.Text;
            Properties.Settings.Default.Save();
        }
    }
}
