/*
 * Tests the hotkey handling, the tray behaviour and the single-instance check of the program. Some
 * tests call WndProc and event handlers directly through the Srodowisko helpers. Others need a
 * real X session: they start the openbox window manager, or start the built program as separate
 * processes and use xdotool to find and click its message box. Each test counts screenshots in the
 * month folder and expects Komunikaty to stay empty.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using KlawiszGlobalnyCaly;
using KlawiszGlobalnyRegion;
using Xunit;
using static ScreenCap.Tests.Srodowisko;

namespace ScreenCap.Tests
{
    public class ZasobnikTesty
    {
        [Fact]
        public void WM_HOTKEY_robi_zrzut_dla_klawisza_calego_i_wycinek_dla_regionu_a_inne_nic()
        {
            using (var s = new Srodowisko())
            {
                ScreenCap okno = s.Otworz();
                Action<int, Keys> wyslij = (komunikat, klawisz) =>
                {
                    // The key code goes in the high word of lParam, where WM_HOTKEY carries the
                    // virtual key.
                    Wywolaj(okno, "WndProc", Message.Create(okno.Handle, komunikat, IntPtr.Zero, (IntPtr)((int)klawisz << 16)));
                    Application.DoEvents();
                };
                // 0x0312 is WM_HOTKEY with an unregistered key, and 0x0100 is WM_KEYDOWN with the
                // registered keys. None of these must act.
                wyslij(0x0312, Keys.F11);
                wyslij(0x0100, Keys.F9);
                wyslij(0x0100, Keys.F10);
                Assert.Empty(s.Zdjecia());
                Assert.Empty(Application.OpenForms.OfType<SnippingTool>());

                // A WM_HOTKEY for F9 saves one screenshot before the call returns, and one for F10
                // opens the snipping form.
                wyslij(0x0312, Keys.F9);
                Assert.Single(s.Zdjecia());
                wyslij(0x0312, Keys.F10);
                // Escape cancels the snipping form, so the test leaves no open selection behind.
                Wywolaj(Wycinanie(), "OnKeyDown", new KeyEventArgs(Keys.Escape));
                Assert.Empty(s.Komunikaty);
            }
        }

        [Fact]
        public void Minimalizacja_chowa_okno_a_menu_zasobnika_robi_zrzut()
        {
            // Minimalizuje menedżer okien: bez niego X nie ma stanu zminimalizowanego.
            using (Process menedzer = Process.Start(new ProcessStartInfo("openbox") { UseShellExecute = false }))
            using (var s = new Srodowisko())
            {
                try
                {
                    ScreenCap okno = s.Otworz();
                    // Gives the window manager time to take over the window before it is
                    // minimized.
                    Thread.Sleep(1000);
                    okno.WindowState = FormWindowState.Minimized;
                    // Waits up to 50 rounds of 100 ms for the program to hide the minimized
                    // window.
                    for (int i = 0; i < 50 && okno.Visible; i++, Thread.Sleep(100))
                        Application.DoEvents();
                    Assert.False(okno.Visible);

                    Klik(okno, "zrzutToolStripMenuItem_Click");
                    Assert.Single(s.Zdjecia());
                }
                finally
                {
                    // Openbox is killed even when an assertion fails, so it does not outlive the
                    // test.
                    menedzer.Kill();
                }
            }
        }

        [Fact]
        public void Z_minimalizacja_do_zasobnika_okno_startuje_ukryte_dwuklik_je_pokazuje_zamkniecie_chowa_a_bez_niej_zwalnia_skroty()
        {
            using (var s = new Srodowisko())
            {
                // The setting is written before the window opens, because it decides whether the
                // window starts hidden.
                s.Ustaw("zminimalizuj", "1");
                ScreenCap okno = s.Otworz();
                Assert.False(okno.Visible);
                Klik(okno, "notifyIcon_DoubleClick");
                Assert.True(okno.Visible);
                Assert.Equal(FormWindowState.Normal, okno.WindowState);
                // With minimise-to-tray on, Close only hides the window.
                okno.Close();
                Assert.False(okno.IsDisposed);
                Assert.False(okno.Visible);

                UstawPole(okno, "zminimalizuj", "0");
                okno.Close();
                Assert.True(okno.IsDisposed);
                using (var inne = new Form())
                {
                    // Registering both keys from another form now succeeds, which shows that
                    // closing the window released them.
                    new GlobalHotkey_caly(Modifiers_caly.NoMod, Keys.F9, inne, true).Dispose();
                    new GlobalHotkey(Modifiers.NoMod, Keys.F10, inne, true).Dispose();
                }
            }
        }

        private static string Uruchom(string program, string argumenty)
        {
            var proces = Process.Start(new ProcessStartInfo(program, argumenty) { UseShellExecute = false, RedirectStandardOutput = true });
            // Reads all output before waiting, so a full output pipe cannot block the child
            // process.
            string wynik = proces.StandardOutput.ReadToEnd().Trim();
            proces.WaitForExit();
            return wynik;
        }

        [Fact]
        public void Druga_kopia_programu_pokazuje_komunikat_i_konczy_sie_a_pierwsza_dziala_dalej()
        {
            using (var s = new Srodowisko())
            {
                // Jak ./start.sh: kopia mono o nazwie programu, by kopie widziały się po nazwie procesu.
                string katalog = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
                // readlink -f resolves the real mono binary, which is copied under the program's
                // name next to ScreenCap.exe.
                File.Copy(Uruchom("sh", "-c \"readlink -f $(command -v mono)\""), katalog + "ScreenCap", true);
                Func<Process> start = () => Process.Start(new ProcessStartInfo(katalog + "ScreenCap", katalog + "ScreenCap.exe") { UseShellExecute = false });
                using (Process pierwsza = start())
                {
                    try
                    {
                        // Waits up to 30 seconds for the first copy to create data.db, a sign that
                        // it has started.
                        for (int i = 0; i < 300 && !File.Exists(Path.Combine(s.AppData, "data.db")); i++)
                            Thread.Sleep(100);
                        using (Process druga = start())
                        {
                            string ok = "";
                            // Polls for up to 30 seconds for a window named exactly OK. An empty
                            // result means none exists yet.
                            for (int i = 0; i < 300 && ok == ""; i++, Thread.Sleep(100))
                                ok = Uruchom("xdotool", "search --name ^OK$");
                            // The only window whose name starts with B must be the message box
                            // titled "Błąd".
                            Assert.Equal("Błąd", Uruchom("xdotool", "search --name ^B getwindowname"));
                            // Clicks inside the first OK window found, at 5,5, to close the
                            // message, after which the second copy must exit within 30 seconds.
                            Uruchom("xdotool", "mousemove --window " + ok.Split('\n')[0] + " 5 5 click 1");
                            Assert.True(druga.WaitForExit(30000));
                        }
                        // The first copy must still be running after the second has ended.
                        Assert.False(pierwsza.HasExited);
                    }
                    finally
                    {
                        pierwsza.Kill();
                    }
                }
            }
        }
    }
}
