/*
 * Checks how a browser window starts and ends. It covers the one-time popup and saved size, a
 * start address given with or without a scheme, the private window, and closing windows one by
 * one. Each test sets Settings.Default where needed, opens windows through the UI helper, and
 * reads back each window's address, title and size along with the saved settings.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Interlight.Properties;
using Xunit;

namespace Interlight.Tests {
    public class StartTests {
        [Fact]
        public void StartsOnHomeWithSavedSizeAndPopupOnce() {
            Server.Page("/popup.html", "<html><head><title>Popup</title></head></html>");
            Settings.Default.popup = "site.test/popup.html";
            using (Ui ui = new Ui()) {
                Settings.Default.popup = "site.test/popup.html";
                Settings.Default.formSize = new Size(640, 480);
                Form1 first = ui.Open();
                Assert.Equal("http://site.test/popup.html", ui.Send(() => first.Browser().Source.ToString()));
                ui.WaitFor(() => first.Tab() == "Popup");
                Assert.Equal(new Size(640, 480), ui.Send(() => first.Size));
                // Once the popup has been shown, the setting reads "NONE", so the second window
                // below starts on Home.
                Assert.Equal("NONE", Settings.Default.popup);

                // With isMax set, the saved 640x480 size must not be applied to the next window.
                Settings.Default.isMax = true;
                Form1 second = ui.Open();
                ui.WaitFor(() => second.Tab() == "Home");
                Assert.Equal(Ui.Home, ui.Send(() => second.Browser().Source.ToString()));
                // Without a window manager the window can't be maximised: it just doesn't take the saved size.
                Assert.NotEqual(new Size(640, 480), ui.Send(() => second.Size));
            }
        }

        [Fact]
        public void StartsOnTheAddressGivenWithOrWithoutScheme() {
            Server.Page("/given.html", "<html><head><title>Given</title></head></html>");
            using (Ui ui = new Ui()) {
                Form1 plain = ui.Open("site.test/given.html");
                ui.WaitFor(() => plain.Tab() == "Given");
                Assert.Equal("http://site.test/given.html", ui.Send(() => plain.Browser().Source.ToString()));
                Form1 full = ui.Open("http://site.test/given.html?full");
                // No wait on the title: an address that already has a scheme must be kept exactly,
                // query string included.
                Assert.Equal("http://site.test/given.html?full", ui.Send(() => full.Browser().Source.ToString()));
            }
        }

        [Fact]
        public void PrivateWindowAsksForTinfoilAndKeepsNoHistory() {
            Server.Page("/Interlight/tinfoil/tinpage.html", "<html><head><title>Tinfoil</title></head></html>");
            using (Ui ui = new Ui()) {
                Form1 normal = ui.Open();
                ui.WaitFor(() => normal.Tab() == "Home");
                ui.Send(() => normal.Press("privateToolStripMenuItem"));
                // The private window is found as the Form1 that is not the normal one.
                Form1 tinfoil = ui.Window<Form1>(f => f != normal);
                ui.WaitFor(() => tinfoil.Tab() == "Tinfoil");
                Assert.True(ui.Send(() => tinfoil.Get<PictureBox>("tinfoilLbl").Visible));
                // The private window holds no session, and the history still has only the home
                // page the normal window visited.
                Assert.Null(tinfoil.Get<object>("session"));
                Assert.Equal("http://browser.example/Interlight/tinfoil/tinpage.html", ui.Send(() => tinfoil.Browser().Source.ToString()));
                Assert.Equal(new[] { Ui.Home }, Settings.Default.history.Cast<string>());
            }
        }

        [Fact]
        public void ClosingWindowsKeepsTheOthersAndTheLastEndsTheProgram() {
            using (Ui ui = new Ui()) {
                Form1 first = ui.Open();
                ui.WaitFor(() => first.Tab() == "Home");
                // A session that can't be made, answered No: the new window closes itself. A file
                // stands where the session folder would be made.
                string program = Environment.CurrentDirectory;
                Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
                try {
                    // Made by another program, as Mono's own calls map the backslash in this name;
                    // the argument's backslash is escaped for Mono's command line.
                    System.Diagnostics.Process.Start("touch", @"C:\\SessionDataPath").WaitForExit();
                    ui.Post(() => first.Press("newWindowToolStripMenuItem"));
                    // The box is found by its caption; answering No must close the new window,
                    // leaving one Form1.
                    Form box = ui.MessageBox("Interlight");
                    ui.Send(() => box.Controls.OfType<Button>().First(b => b.Text == "No").PerformClick());
                    ui.WaitFor(() => !box.Visible && Application.OpenForms.OfType<Form1>().Count() == 1);
                }
                finally {
                    // Restored in finally, so a failed step does not leave later code running in
                    // the temp folder.
                    Environment.CurrentDirectory = program;
                }

                ui.Send(() => first.Press("newWindowToolStripMenuItem"));
                Form1 second = ui.Window<Form1>(f => f != first);
                // Leaving the maximised state and sizing before Close makes the close save 700x500
                // with isMax false.
                ui.Send(() => { second.WindowState = FormWindowState.Normal; second.Size = new Size(700, 500); second.Close(); });
                Assert.Equal(new Size(700, 500), Settings.Default.formSize);
                Assert.False(Settings.Default.isMax);
                // Closing the second window must leave the first one open.
                Assert.False(ui.Send(() => first.IsDisposed));

                ui.Post(first.Close);
                // After the last window closes, Ends must report that the program finished.
                Assert.True(ui.Ends());
            }
        }
    }
}
