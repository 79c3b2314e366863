/*
 * Gives each test its own temporary home for config and pictures, opens the main window there, and
 * answers any message box the program shows. A WinForms timer scans the open forms, records each
 * message box's text in Komunikaty and closes it with Odpowiedz. Unhandled UI-thread exceptions
 * are added to the same list. Static helpers reach private fields and methods through reflection,
 * so tests can drive handlers and read state directly. Dispose closes the window, detaches the
 * handlers and deletes the folder, and the assembly attribute keeps tests from running in
 * parallel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ScreenCap.Tests
{
    /// <summary>
    /// Własne, puste katalogi (config i Pictures) dla jednego testu, okno główne wczytane w nich
    /// i odpowiedzi na okna komunikatów, których treść trafia do listy Komunikaty.
    /// </summary>
    sealed class Srodowisko : IDisposable
    {
        public readonly string Katalog = Path.Combine(Path.GetTempPath(), "screencap-" + Guid.NewGuid().ToString("N"));
        public readonly List<string> Komunikaty = new List<string>();
        public DialogResult Odpowiedz = DialogResult.OK;
        public ScreenCap Okno;
        /// <summary>
        /// This is a WinForms timer, so it ticks only while messages are pumped, for example inside
        /// Application.DoEvents or the modal loop of a message box.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 50 };

        public string AppData { get { return Path.Combine(Katalog, "config", "Screen Cap"); } }
        public string Miesiac { get { return Path.Combine(Katalog, "Pictures", "Screenshot", DateTime.Now.ToString("MM-yyyy")); } }

        public Srodowisko()
        {
            // Refuses to run unless the user's documents folder lies under the temp path, so tests
            // never touch a real home directory.
            if (!Environment.GetFolderPath(Environment.SpecialFolder.Personal).StartsWith(Path.GetTempPath().TrimEnd('/')))
                throw new InvalidOperationException("Testy uruchamia ./test.sh (z własnym katalogiem domowym).");
            // These two variables move the program's config and Pictures folders into Katalog.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Katalog, "config"));
            Environment.SetEnvironmentVariable("XDG_PICTURES_DIR", Path.Combine(Katalog, "Pictures"));
            // Makes sure the Run key exists before the program reads or writes it.
            Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run").Close();
            timer.Tick += (s, e) =>
            {
                // Message boxes are recognised by type name and their text is read from the
                // private msgbox_text field. ToList copies the matches before any form is closed.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Komunikaty.Add((string)Pole(f, "msgbox_text"));
                    // Setting DialogResult on a modal form closes it and returns that value to the
                    // code that showed it.
                    f.DialogResult = Odpowiedz;
                }
            };
            timer.Start();
            Application.ThreadException += Wyjatek;
        }

        private void Wyjatek(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // Keeps the exception in Komunikaty, so tests that assert an empty list also fail on
            // unhandled exceptions.
            Komunikaty.Add(e.Exception.ToString());
        }

        public ScreenCap Otworz()
        {
            Okno = new ScreenCap();
            // Pod hostem testów BaseDirectory nie kończy się separatorem, jak w programie.
            UstawPole(Okno, "lokalny", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/");
            Okno.Show();
            // Lets Load and the other messages from showing the window run before the test
            // continues.
            Application.DoEvents();
            return Okno;
        }

        /// <summary>
        /// Wykonuje zapytanie na data.db (tworzonej ze schematu data.sql, gdy jej nie ma) z wartościami @p0, @p1...
        /// </summary>
        public object Baza(string sql, params object[] wartosci)
        {
            string baza = Path.Combine(AppData, "data.db");
            // Checked before opening the connection, because opening creates an empty file and the
            // schema would then never run.
            bool nowa = !File.Exists(baza);
            Directory.CreateDirectory(AppData);
            using (var polaczenie = new SQLiteConnection("Data Source=" + baza))
            {
                polaczenie.Open();
                SQLiteCommand cmd = polaczenie.CreateCommand();
                if (nowa)
                {
                    // Runs the whole data.sql script once, on a database created by this call.
                    cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.sql"));
                    cmd.ExecuteNonQuery();
                }
                cmd.CommandText = sql;
                for (int i = 0; i < wartosci.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, wartosci[i]);
                return cmd.ExecuteScalar();
            }
        }

        public void Ustaw(string kolumna, string wartosc)
        {
            // Only the value is bound as a parameter, since a column name cannot be one. The row
            // with id 1 is changed.
            Baza("UPDATE ustawienia SET " + kolumna + " = @p0 WHERE id = 1", wartosc);
        }

        public static void CzekajNaWysylanie(ScreenCap okno)
        {
            var wysylanie = (System.ComponentModel.BackgroundWorker)Pole(okno, "backgroundWorker_upload");
            // Pumps events at least 20 times, about 400 ms, so the worker has time to start, then
            // keeps going while it is busy so its completion runs on this thread.
            for (int i = 0; i < 20 || wysylanie.IsBusy; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        public string[] Zdjecia()
        {
            // Returns an empty array when no screenshot has created this month's folder yet.
            return Directory.Exists(Miesiac) ? Directory.GetFiles(Miesiac, "*.jpg") : new string[0];
        }

        public void Zamknij()
        {
            if (Okno != null)
            {
                // With zminimalizuj set to "0", Close really closes the window instead of hiding
                // it in the tray.
                UstawPole(Okno, "zminimalizuj", "0");
                Okno.Close();
                Okno.Dispose();
                Okno = null;
            }
            // Zdarzenia SnippingTool są statyczne: zamknięte okno nie może ich już dostawać.
            foreach (string zdarzenie in new[] { "AreaSelected", "Cancel" })
                typeof(SnippingTool).GetField(zdarzenie, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        public void Dispose()
        {
            Zamknij();
            timer.Dispose();
            Application.ThreadException -= Wyjatek;
            // Processes messages still pending from the closed window before its folder is
            // deleted.
            Application.DoEvents();
            Directory.Delete(Katalog, true);
        }

        public static void ZapiszObraz(string plik, int szerokosc, int wysokosc)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(plik));
            using (var obraz = new Bitmap(szerokosc, wysokosc))
                obraz.Save(plik, ImageFormat.Jpeg);
        }

        public static object Wywolaj(object obiekt, string metoda, params object[] argumenty)
        {
            // Finds the method by name alone, public or not, and invokes it on the object.
            return obiekt.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(obiekt, argumenty);
        }

        public static void Klik(object obiekt, string metoda)
        {
            // Calls the handler the way WinForms would, with the object itself as sender, then
            // processes the resulting messages.
            Wywolaj(obiekt, metoda, obiekt, EventArgs.Empty);
            Application.DoEvents();
        }

        public static void Przeciagnij(Control kontrolka, Point od, Point doPunktu)
        {
            // Simulates a left-button drag through the protected mouse methods: press at od, a
            // single move to doPunktu, release there.
            Wywolaj(kontrolka, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, od.X, od.Y, 0));
            Wywolaj(kontrolka, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, doPunktu.X, doPunktu.Y, 0));
            Wywolaj(kontrolka, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, doPunktu.X, doPunktu.Y, 0));
            Application.DoEvents();
        }

        public static SnippingTool Wycinanie()
        {
            // Processing messages first lets a SnippingTool opened just before appear in
            // OpenForms. Single throws unless there is exactly one.
            Application.DoEvents();
            return Application.OpenForms.OfType<SnippingTool>().Single();
        }

        public static object Pole(object obiekt, string nazwa)
        {
            return Szukaj(obiekt, nazwa).GetValue(obiekt);
        }

        public static void UstawPole(object obiekt, string nazwa, object wartosc)
        {
            Szukaj(obiekt, nazwa).SetValue(obiekt, wartosc);
        }

        private static FieldInfo Szukaj(object obiekt, string nazwa)
        {
            // Searches the base types too, because GetField does not return private fields
            // declared in a base class.
            for (Type t = obiekt.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo pole = t.GetField(nazwa, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (pole != null) return pole;
            }
            throw new MissingFieldException(obiekt.GetType().Name, nazwa);
        }
    }
}
