/*
 * Deletes a fixed cookie file under the home drive, then starts an executable. Each failure is
 * printed to the console, followed by a wait for input so the message stays visible. The restart
 * runs whether or not the delete succeeded.
 */
using System;
using System.Security.Cryptography;
using System.Diagnostics;


namespace Delete_Cookies
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                Console.WriteLine("Attempting to delete cookie file...");
                // The path is the expanded home drive plus a fixed suffix, so C: becomes
                // C:\SessionDataPath\Cookies.
                System.IO.File.Delete(Environment.ExpandEnvironmentVariables("%HOMEDRIVE%") + @"\SessionDataPath\Cookies");
           
            }
            catch(Exception ex)
            {
                Console.WriteLine("Couldn't delete cookies. Make sure this utility is run with administrative priviliges." + Environment.NewLine + ex);
               
                // The colors are set after the error text, so only the prompt and later output
                // appear red on black.
                Console.ForegroundColor = System.ConsoleColor.Red;
                Console.BackgroundColor = System.ConsoleColor.Black;
                Console.WriteLine("Press any key to relaunch Interlight...");
                Console.ReadLine();
            }
            try
            {
                Console.WriteLine("Relaunching Interlight...");
                Process.Start("Interlight.exe");
            }
            catch
            {
                Console.WriteLine("Couldn't relaunch Interlight.");
                Console.ReadLine();
            }
        }
    }
}
