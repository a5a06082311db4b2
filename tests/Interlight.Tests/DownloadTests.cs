using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Interlight.Tests {
    public class DownloadTests {
        static string Downloaded(string name) {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads", name);
        }

        static string ServeFile() {
            string name = Path.GetRandomFileName() + ".zip";
            Server.Page("/files/" + name, "PK file content", "application/zip");
            return name;
        }

        [Fact]
        public void DownloadFromUrlFetchesTheAddressGivenAndCancelFetchesNothing() {
            string name = ServeFile();
            using (Ui ui = new Ui()) {
                Form1 form = ui.Open();
                ui.Post(() => form.Press("downloadFromURLToolStripMenuItem"));
                addDownload ask = ui.Window<addDownload>();
                ui.Send(() => {
                    ask.Get<TextBox>("urlBox").Text = Server.Root + "files/" + name;
                    ask.Get<Button>("okButton").PerformClick();
                });
                DownloadDialog dialog = ui.Window<DownloadDialog>();
                ui.WaitFor(() => dialog.Get<Label>("status").Text == "Saved to " + Downloaded(name));
                Assert.Equal("PK file content", File.ReadAllText(Downloaded(name)));

                // Cancelled: the earlier address is not fetched again.
                ui.Send(() => dialog.Close());
                ui.Post(() => form.Press("downloadFromURLToolStripMenuItem"));
                ui.Send(() => ui.Window<addDownload>().Get<Button>("cancelButton").PerformClick());
                ui.WaitFor(() => !Application.OpenForms.OfType<addDownload>().Any());
                Assert.Empty(ui.Send(() => Application.OpenForms.OfType<DownloadDialog>().ToArray()));
                File.Delete(Downloaded(name));
            }
        }

        [Fact]
        public void AFileAddressGoesToTheDownloadDialogOnce() {
            string name = ServeFile();
            using (Ui ui = new Ui()) {
                Form1 form = ui.Open();
                string address = "http://site.test/files/" + name;
                ui.Send(() => form.Type(address));
                ui.Window<DownloadDialog>();
                ui.WaitFor(() => File.Exists(Downloaded(name)));

                // The same address again opens no second dialog.
                int before = Server.Requested(address);
                ui.Send(() => form.Type(address));
                ui.WaitFor(() => Server.Requested(address) > before);
                System.Threading.Thread.Sleep(500);
                Assert.Single(ui.Send(() => Application.OpenForms.OfType<DownloadDialog>().ToArray()));
                File.Delete(Downloaded(name));
            }
        }
    }
}
