using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Interlight.Tests {
    public class PageTests {
        const string Markup = "<html><head><title>Page A</title></head><body><p>a</p></body></html>";

        /// <summary>
        /// Waits for the title so that source view and saving see the loaded page and not one still
        /// navigating.
        /// </summary>
        static Form1 OpenPage(Ui ui) {
            Server.Page("/a.html", Markup);
            Form1 form = ui.Open("site.test/a.html");
            ui.WaitFor(() => form.Tab() == "Page A");
            return form;
        }

        /// <summary>
        /// A new empty folder on every call, so the file counts below see only what this test
        /// wrote.
        /// </summary>
        static string Folder() {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        [Fact]
        public void SourceViewShowsTheMarkupUnwrapped() {
            using (Ui ui = new Ui()) {
                Form1 form = OpenPage(ui);
                ui.Send(() => form.Press("viewSourceToolStripMenuItem"));
                textViewer viewer = ui.Window<textViewer>();
                Assert.Equal("Interlight -> Page A [Source View]", ui.Send(() => viewer.Text));
                TextBox text = viewer.Get<TextBox>("textBox");
                Assert.Equal("<head><title>Page A</title></head><body><p>a</p></body>", ui.Send(() => text.Text));
                Assert.False(ui.Send(() => text.WordWrap));
            }
        }

        [Fact]
        public void SaveWritesMarkupOrPrintsAPdfUnderTheChosenName() {
            string folder = Folder();
            using (Ui ui = new Ui()) {
                Form1 form = OpenPage(ui);
                SaveFileDialog dialog = form.Get<SaveFileDialog>("sourcesfd");
                // The second .pdf replaces the first, as the dialog has asked.
                foreach (string name in new[] { "page.html", "page.pdf", "page.pdf" }) {
                    ui.Send(() => {
                        dialog.FileName = Path.Combine(folder, name);
                        // Calls the FileOk handler itself, with FileName set first, so no dialog
                        // has to be shown and answered.
                        form.Call("sfd_FileOk", dialog, new CancelEventArgs());
                    });
                    // Saving counts as done once no Interlight_* file is left in the folder.
                    ui.WaitFor(() => !Directory.GetFiles(folder, "Interlight_*").Any());
                }
                Assert.Equal("<head><title>Page A</title></head><body><p>a</p></body>", File.ReadAllText(Path.Combine(folder, "page.html")).Trim());
                // Exactly two files: the repeated .pdf added no second name, and nothing else was
                // left behind.
                Assert.Equal(new[] { Path.Combine(folder, "page.html"), Path.Combine(folder, "page.pdf") }, Directory.GetFiles(folder).OrderBy(f => f));
            }
        }

        [Fact]
        public void PrintPutsAPdfOnTheDesktopAndHandsItOn() {
            string home = Folder();
            Directory.CreateDirectory(Path.Combine(home, "Desktop"));
            // As on Windows: the drive, then the path on it.
            Environment.SetEnvironmentVariable("HOMEDRIVE", Path.GetDirectoryName(home));
            // E.g. home "/tmp/abc" gives HOMEDRIVE "/tmp" and HOMEPATH "/abc", which join back to
            // home.
            Environment.SetEnvironmentVariable("HOMEPATH", home.Substring(Path.GetDirectoryName(home).Length));
            using (Ui ui = new Ui()) {
                Form1 form = OpenPage(ui);
                // Posted, not sent, so the test can go on to find and close the message box while
                // the press is still running.
                ui.Post(() => form.Press("printToolStripMenuItem"));
                // There is no printer here: the code's own message says what became of the PDF.
                Form message = ui.MessageBox("Interlight - Printing", "Error");
                ui.Send(() => message.Close());
                Assert.Single(Directory.GetFiles(Path.Combine(home, "Desktop"), "*.pdf"));
            }
        }
    }
}
