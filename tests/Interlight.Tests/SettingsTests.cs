/*
 * Drives the browser window and its settings dialog on the UI thread to check three things: the
 * history, favourites and settings menu items open the dialog on the expected tab, a
 * double-clicked entry navigates the window, and an edited home page and search engine are stored.
 * Each test serves pages through Server, opens a Form1 and waits on the tab title, because
 * navigation finishes later than the call that starts it. What the dialog and window persisted is
 * read back from Settings.Default.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Interlight.Properties;
using Xunit;

namespace Interlight.Tests {
    public class SettingsTests {
        /// <summary>
        /// Selects the address in the named list and calls the dialog's double-click handler by
        /// name on the UI thread, instead of simulating a mouse double-click; callers then wait for
        /// the window's title to change.
        /// </summary>
        static void Choose(Ui ui, settings dialog, string list, string address) {
            ui.Send(() => {
                ListBox box = dialog.Get<ListBox>(list);
                box.SelectedItem = address;
                dialog.Call("list_DoubleClick", box, EventArgs.Empty);
            });
        }

        [Fact]
        public void HistoryButtonOpensAVisitedPage() {
            Server.Page("/a.html", "<html><head><title>Page A</title></head></html>");
            using (Ui ui = new Ui()) {
                Form1 form = ui.Open("site.test/a.html");
                ui.WaitFor(() => form.Tab() == "Page A");
                // Going home first means the later wait on "Page A" shows that the history entry
                // navigated, not that the page was still loaded.
                ui.Send(() => form.Press("homeToolStripMenuItem"));
                ui.WaitFor(() => form.Tab() == "Home");

                // Posted, not sent, so the test can go on to find and drive the dialog while it is
                // open.
                ui.Post(() => form.Press("historyToolStripMenuItem"));
                settings dialog = ui.Window<settings>();
                Assert.Equal(2, ui.Send(() => dialog.Get<TabControl>("tabs").SelectedIndex));
                Choose(ui, dialog, "historyList", "http://site.test/a.html");
                ui.WaitFor(() => form.Tab() == "Page A");
                Assert.Equal("NONE", Settings.Default.navigateTo);

                // Closed without a choice: the window stays where it is.
                ui.Post(() => form.Press("historyToolStripMenuItem"));
                ui.Send(() => ui.Window<settings>().Close());
                // Waiting until no settings form is open makes sure the close has been handled
                // before the window's address is read.
                ui.WaitFor(() => Application.OpenForms.OfType<settings>().Count() == 0);
                Assert.Equal("http://site.test/a.html", ui.Send(() => form.Browser().Source.ToString()));
            }
        }

        [Fact]
        public void AddToFavoritesOnceAndOpenAFavorite() {
            Server.Page("/a.html", "<html><head><title>Page A</title></head></html>");
            using (Ui ui = new Ui()) {
                Form1 form = ui.Open("site.test/a.html");
                ui.WaitFor(() => form.Tab() == "Page A");
                // Adding the same page twice, closing the dialog that opens each time, must still
                // leave a single favourites entry.
                for (int i = 0; i < 2; i++) {
                    ui.Post(() => form.Press("addToFavoritesToolStripMenuItem"));
                    settings added = ui.Window<settings>();
                    Assert.Equal(3, ui.Send(() => added.Get<TabControl>("tabs").SelectedIndex));
                    ui.Send(() => added.Close());
                }
                // Cast turns the setting's collection into strings so it can be compared with the
                // expected array.
                Assert.Equal(new[] { "http://site.test/a.html" }, Settings.Default.favorites.Cast<string>());

                ui.Send(() => form.Press("homeToolStripMenuItem"));
                ui.WaitFor(() => form.Tab() == "Home");
                ui.Post(() => form.Press("favoritesToolStripMenuItem"));
                settings dialog = ui.Window<settings>();
                Assert.Equal(3, ui.Send(() => dialog.Get<TabControl>("tabs").SelectedIndex));
                Choose(ui, dialog, "favoritesList", "http://site.test/a.html");
                ui.WaitFor(() => form.Tab() == "Page A");
            }
        }

        [Fact]
        public void HomePageAndEngineAreKeptAndUsed() {
            Server.Page("/new-home.html", "<html><head><title>New home</title></head></html>");
            using (Ui ui = new Ui()) {
                Form1 form = ui.Open();
                ui.WaitFor(() => form.Tab() == "Home");
                ui.Post(() => form.Press("settingsToolStripMenuItem"));
                settings dialog = ui.Window<settings>();
                Assert.Equal(0, ui.Send(() => dialog.Get<TabControl>("tabs").SelectedIndex));
                ui.Send(() => {
                    dialog.Get<TextBox>("homeBox").Text = "http://site.test/new-home.html";
                    dialog.Get<ComboBox>("engineBox").SelectedItem = "amazon";
                    dialog.Close();
                });
                // Reload drops the in-memory values and rereads the stored ones, so these asserts
                // show the dialog saved the edits rather than only setting them.
                Settings.Default.Reload();
                Assert.Equal("http://site.test/new-home.html", Settings.Default.homeUrl);
                Assert.Equal("amazon", Settings.Default.searchEngine);
                // What a new start reads: the history that Form1 added to in place, and the defaults.
                Settings next = new Settings();
                Assert.Equal(new[] { Ui.Home }, next.history.Cast<string>());
                Assert.Equal("NONE", next.popup);

                ui.Send(() => form.Press("homeToolStripMenuItem"));
                ui.WaitFor(() => form.Tab() == "New home");
                ui.Send(() => form.Type("books"));
                // With amazon chosen, typing a plain word must produce that engine's query
                // address, matched here character for character.
                Assert.Equal("http://www.amazon.com/s/&field-keywords=books", ui.Send(() => form.Browser().Source.ToString()));
            }
        }
    }
}
