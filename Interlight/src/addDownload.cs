using System.Windows.Forms;

namespace Interlight {
    public partial class addDownload : Form {
        public addDownload() {
            InitializeComponent();
        }

        /// <summary>
        /// OK hands the address to Form1; Cancel or closing hands on "", so an earlier address is
        /// not downloaded again.
        /// </summary>
        private void addDownload_FormClosed(object sender, FormClosedEventArgs e) {
            Form1.customDownloadURL = DialogResult == DialogResult.OK ? urlBox.Text : "";
        }
    }
}
