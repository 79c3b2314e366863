/*
 * Starts a Python stub server for the tests in a fresh temporary folder that holds an
 * "aktualizacje" subfolder with a version file and an installer file. The constructor prepares the
 * files, finds the script, starts it on the port taken from the test settings, and returns only
 * once that port accepts TCP connections. Dispose stops the process and deletes the folder.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace ScreenCap.Tests
{
    /// <summary>
    /// stubs/serwer.py uruchomiony na porcie z ustawień testów, z własnymi folderami zdjęć i aktualizacji.
    /// </summary>
    sealed class SerwerZastepczy : IDisposable
    {
        public readonly string Zdjecia = Path.Combine(Path.GetTempPath(), "screencap-serwer-" + Guid.NewGuid().ToString("N"));
        public string Aktualizacje { get { return Path.Combine(Zdjecia, "aktualizacje"); } }
        private readonly Process proces;

        public SerwerZastepczy(string wersja)
        {
            Directory.CreateDirectory(Aktualizacje);
            File.WriteAllText(Path.Combine(Aktualizacje, "wersja.txt"), wersja);
            File.WriteAllText(Path.Combine(Aktualizacje, "Screen Cap.msi"), "instalator");
            string katalog = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test base directory, one parent at a time, until a folder with
            // stubs/serwer.py is found.
            while (!File.Exists(Path.Combine(katalog, "stubs", "serwer.py")))
                katalog = Path.GetDirectoryName(katalog);
            // The stub listens on the same port as the configured upload address, so the program
            // under test reaches it unchanged.
            int port = new Uri(ConfigurationManager.AppSettings["serwer_zdjec"]).Port;
            proces = Process.Start(new ProcessStartInfo("python3",
                string.Format("\"{0}\" --port {1} --zdjecia \"{2}\" --aktualizacje \"{3}\"", Path.Combine(katalog, "stubs", "serwer.py"), port, Zdjecia, Aktualizacje))
            { UseShellExecute = false });
            // Polls until the server accepts a connection. Each failure waits 50 ms; once i
            // reaches 100 the filter no longer matches and the SocketException escapes, after
            // about 5 seconds.
            for (int i = 0; ; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) when (i < 100) { Thread.Sleep(50); }
            }
        }

        public void Dispose()
        {
            proces.Kill();
            // Waits for the killed process to exit before deleting the folders it serves.
            proces.WaitForExit();
            Directory.Delete(Zdjecia, true);
        }
    }
}
