/*
 * Tests the URL shrinking dialog against a shortener run in this process on a free local port,
 * which the shortenerApi setting points to. Shrink loads an address, opens the dialog and polls
 * its text box until the placeholder goes. The test then opens both short links and expects their
 * pages, and expects an error text for a local file address.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Interlight.Properties;
using Xunit;

namespace Interlight.Tests {
    public class ShrinkTests {
        /// <summary>
        /// Returns the dialog's final text, either a short link or an error message.
        /// </summary>
        static string Shrink(Ui ui, Form1 form, string address) {
            ui.Send(() => form.Type(address));
            // Waits for both the address and a title other than "Navigating...", so the menu item
            // acts on the loaded page.
            ui.WaitFor(() => form.Browser().Source.ToString() == address && form.Tab() != "Navigating...");
            ui.Send(() => form.Press("shrinkURLToBitlyToolStripMenuItem"));
            ShrinkURL shrink = ui.Window<ShrinkURL>();
            TextBox box = shrink.Get<TextBox>("shortBox");
            // The lambda yields null while the placeholder shows, and WaitFor's result is the text
            // that ended the wait.
            string answer = ui.WaitFor(() => box.Text != "Shrinking..." ? box.Text : null);
            ui.Send(() => shrink.Close());
            return answer;
        }

        [Fact]
        public void ShortLinksOpenTheirPagesAndAnInvalidAddressIsRefused() {
            // Port 0 lets the system choose a free port; the listener is stopped again so the
            // shortener can bind that same port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string port = ((IPEndPoint)free.LocalEndpoint).Port.ToString();
            free.Stop();
            // A background thread, so the running shortener does not keep the test process alive.
            new Thread(() => Shortener.Program.Main(new[] { port })) { IsBackground = true }.Start();
            Server.Page("/a.html", "<html><head><title>Page A</title></head></html>");
            Server.Page("/b.html", "<html><head><title>Page B</title></head></html>");
            string local = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".html");
            File.WriteAllText(local, "<html><head><title>Local</title></head></html>");
            using (Ui ui = new Ui()) {
                Settings.Default.shortenerApi = "http://127.0.0.1:" + port + "/v3/shorten?longUrl=";
                Form1 form = ui.Open();
                string first = Shrink(ui, form, "http://site.test/a.html");
                string second = Shrink(ui, form, "http://site.test/b.html");
                Assert.StartsWith("http://127.0.0.1:" + port + "/", first);
                Assert.NotEqual(first, second);

                ui.Send(() => form.Type(first));
                ui.WaitFor(() => form.Tab() == "Page A");
                ui.Send(() => form.Type(second));
                ui.WaitFor(() => form.Tab() == "Page B");

                // A file URI is refused by the shortener, and the dialog shows its status code
                // after the fixed message.
                Assert.Equal("The URL could not be shrunk: INVALID_URI", Shrink(ui, form, new System.Uri(local).ToString()));
            }
        }
    }
}
