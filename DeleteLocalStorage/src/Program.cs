/*
 * Deletes a Local Storage folder under the home drive and then starts Interlight.exe, which is
 * attempted even when the delete fails.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace Delete_Local_Storage {
    class Program {
        static void Main(string[] args) {

            try {
                Console.WriteLine("Attempting to delete directory of local storage...");
                // The true flag deletes all contents recursively. If HOMEDRIVE expands to C:, the
                // path is C:\SessionDataPath\Local Storage. A missing folder throws and goes to
                // the catch.
                Directory.Delete(Environment.ExpandEnvironmentVariables("%HOMEDRIVE%") + @"\SessionDataPath\Local Storage", true);
            } catch(Exception e) {
                Console.WriteLine("Couldn't clear cache. Make sure this utility is run with administrative priviliges." + Environment.NewLine + e);
                // The colours are set after the error text, so only the prompt is red on black.
                Console.ForegroundColor = ConsoleColor.Red;
                Console.BackgroundColor = ConsoleColor.Black;
                Console.WriteLine("Press any key to relaunch Interlight...");
                // ReadLine waits for Enter, not for any key.
                Console.ReadLine();
            }

            try {
                Console.WriteLine("Relaunching Interlight...");
                // Interlight.exe is a relative name, so the working directory decides where it is
                // looked for.
                Process.Start("Interlight.exe");
            } catch {
                Console.WriteLine("Couldn't relaunch Interlight.");
                Console.ReadLine();
            }
        }
    }
}
