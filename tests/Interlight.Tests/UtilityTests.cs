/*
 * Runs DeleteLocalStorage.exe and DeleteCookies.exe under mono against a session folder made under
 * a temp HOMEDRIVE, from a temp folder whose Interlight.exe is a shell script. Each test checks
 * what the utility removed, what it left, and what it printed on a second run when its target is
 * already gone.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Interlight.Tests {
    /// <summary>
    /// The two utilities, run as a user runs them, from a folder whose Interlight.exe only records
    /// that it was started.
    /// </summary>
    public class UtilityTests {
        /// <summary>
        /// Returns the utility's output after asserting that the relaunch marker appeared; the
        /// output is the assertion message, so a failed run shows what it printed.
        /// </summary>
        static string Run(string utility, string homeDrive) {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            // A shell script standing as Interlight.exe, so a relaunch leaves a "relaunched" file
            // in the working folder.
            File.WriteAllText(Path.Combine(folder, "Interlight.exe"), "#!/bin/sh\ntouch relaunched\n");
            Process.Start("chmod", "+x " + Path.Combine(folder, "Interlight.exe")).WaitForExit();
            ProcessStartInfo start = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, utility)) {
                WorkingDirectory = folder, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true,
            };
            // HOMEDRIVE points the utility at the session folder that Session made.
            start.EnvironmentVariables["HOMEDRIVE"] = homeDrive;
            // MONO_IOMAP=all has Mono map Windows-style paths, such as backslash separators, onto
            // this file system.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process process = Process.Start(start);
            // Closing standard input at once means the utility's wait for Enter reads end of input
            // instead of blocking.
            process.StandardInput.Close();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            // The relaunch may finish after the utility exits, so this polls up to 50 times at 100
            // ms, about five seconds.
            for (int i = 0; i < 50 && !File.Exists(Path.Combine(folder, "relaunched")); i++) System.Threading.Thread.Sleep(100);
            Assert.True(File.Exists(Path.Combine(folder, "relaunched")), output);
            return output;
        }

        static string Session() {
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // Both a Local Storage file and a Cookies file are made, so each test can check that
            // its utility removes only its own target.
            Directory.CreateDirectory(Path.Combine(home, "SessionDataPath", "Local Storage", "leveldb"));
            File.WriteAllText(Path.Combine(home, "SessionDataPath", "Local Storage", "leveldb", "000001.log"), "x");
            File.WriteAllText(Path.Combine(home, "SessionDataPath", "Cookies"), "x");
            return home;
        }

        [Fact]
        public void DeleteLocalStorageDeletesTheFolderAndRelaunches() {
            string home = Session();
            Run("DeleteLocalStorage.exe", home);
            Assert.False(Directory.Exists(Path.Combine(home, "SessionDataPath", "Local Storage")));
            Assert.True(File.Exists(Path.Combine(home, "SessionDataPath", "Cookies")));

            // Missing now: it warns, waits for Enter, and relaunches all the same.
            Assert.Contains("Couldn't clear cache.", Run("DeleteLocalStorage.exe", home));
        }

        [Fact]
        public void DeleteCookiesDeletesTheFileAndRelaunches() {
            string home = Session();
            Run("DeleteCookies.exe", home);
            Assert.False(File.Exists(Path.Combine(home, "SessionDataPath", "Cookies")));
            Assert.True(Directory.Exists(Path.Combine(home, "SessionDataPath", "Local Storage")));

            // A missing file is no failure to File.Delete.
            Assert.DoesNotContain("Couldn't delete cookies.", Run("DeleteCookies.exe", home));
        }
    }
}
