/*
 * A read-only, scrollable text window whose title and contents a caller sets through loadText;
 * turnWrapOff lets long lines run on, to scroll sideways.
 */
using System.Windows.Forms;

namespace Interlight {
    public partial class textViewer : Form {
        public textViewer() {
            InitializeComponent();
        }

        public void loadText(string title, string text) {
            Text = title;
            textBox.Text = text;
        }

        public void turnWrapOff() {
            textBox.WordWrap = false;
        }
    }
}
