/*
 * Tests the options window Opcje against the ustawienia row with id 1. It covers loading saved
 * values into controls and editing shortcuts, server choice and sound in the window. It also
 * covers refusing to save without both shortcuts. Finally it checks how a saved change reaches the
 * main window's colours, client id, autostart entry and hotkey, and the update check. Controls are
 * read by field name through Pole, and Wiersz flattens the row into one string for comparison.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using KlawiszGlobalnyCaly;
using KlawiszGlobalnyRegion;
using Microsoft.Win32;
using Xunit;
using static ScreenCap.Tests.Srodowisko;

namespace ScreenCap.Tests
{
    public class OpcjeTesty
    {
        /// <summary>
        /// The order matches the six flag columns in Wiersz, from upload_zewnetrzny to kolor.
        /// </summary>
        private static readonly string[] Pola = { "checkBox_auto_upload", "checkBox_auto_copy", "checkBox_sprawdz_update", "checkBox_uruchom_przy_starcie", "checkBox_minimalizuj", "checkBox_tryb_ciemny" };

        private static Opcje OtworzOpcje()
        {
            var opcje = new Opcje();
            // Shown and pumped with DoEvents, so its loading has filled the controls before the
            // test reads them.
            opcje.Show();
            Application.DoEvents();
            return opcje;
        }

        private static T Kontrolka<T>(Opcje opcje, string nazwa)
        {
            return (T)Pole(opcje, nazwa);
        }

        private static string Wiersz(Srodowisko s)
        {
            // Layout: six one-character flags, '|', whole-screen shortcut, '|', region shortcut,
            // '|', dzwiek and serwer joined, '|', api.
            return (string)s.Baza("SELECT upload_zewnetrzny || kopiuj_schowek || aktualizacje || uruchom_start || zminimalizuj || kolor || '|' || przycisk_caly || '|' || przycisk_region || '|' || dzwiek || serwer || '|' || api FROM ustawienia WHERE id = 1");
        }

        [Fact]
        public void Otwarcie_pokazuje_zapisane_ustawienia()
        {
            using (var s = new Srodowisko())
            {
                s.Baza("UPDATE ustawienia SET upload_zewnetrzny = '1', kopiuj_schowek = '1', aktualizacje = '0', uruchom_start = '1', zminimalizuj = '1', kolor = '1', przycisk_caly = 'F7', przycisk_region = 'F8', dzwiek = '0', serwer = '1', api = 'klucz'");
                using (Opcje opcje = OtworzOpcje())
                {
                    // Read in Pola order: upload on, copy on, updates off, autostart on, minimise
                    // on, dark mode on. This mirrors the UPDATE above.
                    Assert.Equal(new[] { true, true, false, true, true, true }, Pola.Select(p => Kontrolka<CheckBox>(opcje, p).Checked));
                    Assert.Equal("F7", Kontrolka<TextBox>(opcje, "textBox_skrot_caly").Text);
                    Assert.Equal("F8", Kontrolka<TextBox>(opcje, "textBox_skrot_wycinek").Text);
                    Assert.Equal(1, Kontrolka<ComboBox>(opcje, "comboBox_serwer").SelectedIndex);
                    Assert.Equal("klucz", Kontrolka<TextBox>(opcje, "textBox_api").Text);
                    // dzwiek = '0' shows the sound_off picture, recognised by its Tag.
                    Assert.Equal("sound_off", Kontrolka<PictureBox>(opcje, "pictureBox_dzwiek").Tag);
                }
                Assert.Empty(s.Komunikaty);
            }
        }

        [Fact]
        public void Skrot_serwer_i_dzwiek_zmieniaja_sie_w_oknie()
        {
            using (var s = new Srodowisko())
            {
                s.Baza("SELECT 1");
                using (Opcje opcje = OtworzOpcje())
                {
                    var caly = Kontrolka<TextBox>(opcje, "textBox_skrot_caly");
                    Klik(opcje, "textBox_skrot_caly_Click");
                    // Clicking a shortcut box shows '...' there. The next key from Opcje_KeyDown
                    // fills only the box that was clicked last.
                    Assert.Equal("...", caly.Text);
                    Wywolaj(opcje, "Opcje_KeyDown", opcje, new KeyEventArgs(Keys.F5));
                    Assert.Equal("F5", caly.Text);
                    Klik(opcje, "textBox_skrot_wycinek_Click");
                    Wywolaj(opcje, "Opcje_KeyDown", opcje, new KeyEventArgs(Keys.F6));
                    Assert.Equal("F6", Kontrolka<TextBox>(opcje, "textBox_skrot_wycinek").Text);
                    Assert.Equal("F5", caly.Text);

                    var serwer = Kontrolka<ComboBox>(opcje, "comboBox_serwer");
                    var api = Kontrolka<TextBox>(opcje, "textBox_api");
                    serwer.SelectedIndex = 1;
                    Assert.True(api.Enabled);
                    api.Text = "klucz";
                    serwer.SelectedIndex = 0;
                    // Going back to index 0 disables the key box and also clears the text typed
                    // into it.
                    Assert.False(api.Enabled);
                    Assert.Equal("", api.Text);

                    var dzwiek = Kontrolka<PictureBox>(opcje, "pictureBox_dzwiek");
                    Klik(opcje, "pictureBox_dzwiek_Click");
                    // Each click toggles the picture, so the stored default shows sound_on.
                    Assert.Equal("sound_off", dzwiek.Tag);
                    Klik(opcje, "pictureBox_dzwiek_Click");
                    Assert.Equal("sound_on", dzwiek.Tag);
                }
            }
        }

        [Fact]
        public void Zapisz_bez_obu_skrotow_odmawia_a_z_nimi_zapisuje_i_zamyka()
        {
            using (var s = new Srodowisko())
            {
                s.Baza("SELECT 1");
                string przed = Wiersz(s);
                using (Opcje opcje = OtworzOpcje())
                {
                    // Clicking the region box leaves '...' in it, which does not count as a set
                    // shortcut.
                    Klik(opcje, "textBox_skrot_wycinek_Click");
                    Kontrolka<CheckBox>(opcje, "checkBox_auto_copy").Checked = true;
                    Klik(opcje, "button_zapisz_Click");
                    // Refused: exactly one message, the row unchanged (auto-copy is not written)
                    // and the window still open.
                    Assert.StartsWith("Należy ustawić oba skróty", Assert.Single(s.Komunikaty));
                    Assert.Equal(przed, Wiersz(s));
                    Assert.False(opcje.IsDisposed);

                    Kontrolka<TextBox>(opcje, "textBox_skrot_wycinek").Text = "F4";
                    Kontrolka<ComboBox>(opcje, "comboBox_serwer").SelectedIndex = 1;
                    Klik(opcje, "button_zapisz_Click");
                    // '010000' has only kopiuj_schowek set, from the checked auto-copy box. F9 is
                    // the untouched whole-screen shortcut, and '11' is sound on and server index
                    // 1.
                    Assert.Equal("010000|F9|F4|11|0", Wiersz(s));
                    // A successful save also closes and disposes the window.
                    Assert.True(opcje.IsDisposed);
                }
            }
        }

        [Fact]
        public void Po_zapisie_okno_glowne_wczytuje_skroty_kolory_autostart_i_klienta()
        {
            using (var s = new Srodowisko())
            {
                ScreenCap okno = s.Otworz();
                var panel = (Panel)Pole(okno, "panel_gora");
                using (Opcje opcje = OtworzOpcje())
                {
                    Kontrolka<TextBox>(opcje, "textBox_skrot_caly").Text = "F5";
                    Kontrolka<CheckBox>(opcje, "checkBox_tryb_ciemny").Checked = true;
                    Kontrolka<CheckBox>(opcje, "checkBox_uruchom_przy_starcie").Checked = true;
                    Kontrolka<ComboBox>(opcje, "comboBox_serwer").SelectedIndex = 1;
                    Kontrolka<TextBox>(opcje, "textBox_api").Text = "klucz";
                    Klik(opcje, "button_zapisz_Click");
                }
                // Dark mode gives the top panel RGB 42,47,56; turning it off later restores white.
                Assert.Equal(Color.FromArgb(42, 47, 56), panel.BackColor);
                // With server index 1, clientID takes the key typed in Opcje. With index 0 it
                // falls back to YOUR_IMGUR_CLIENT_ID.
                Assert.Equal("klucz", Pole(okno, "clientID"));
                using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run"))
                    Assert.Equal(Application.ExecutablePath, run.GetValue("Screen Cap"));
                using (var inne = new Form())
                {
                    // The main window now holds F5, so another window cannot register it, while
                    // the earlier F9 has been released.
                    Assert.Throws<GlobalHotkeyException_caly>(() => new GlobalHotkey_caly(Modifiers_caly.NoMod, Keys.F5, inne, true));
                    new GlobalHotkey_caly(Modifiers_caly.NoMod, Keys.F9, inne, true).Dispose();
                }

                using (Opcje opcje = OtworzOpcje())
                {
                    Kontrolka<CheckBox>(opcje, "checkBox_tryb_ciemny").Checked = false;
                    Kontrolka<CheckBox>(opcje, "checkBox_uruchom_przy_starcie").Checked = false;
                    Kontrolka<ComboBox>(opcje, "comboBox_serwer").SelectedIndex = 0;
                    Klik(opcje, "button_zapisz_Click");
                }
                Assert.Equal(Color.FromArgb(255, 255, 255), panel.BackColor);
                Assert.Equal("YOUR_IMGUR_CLIENT_ID", Pole(okno, "clientID"));
                using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run"))
                    Assert.Null(run.GetValue("Screen Cap"));
                Assert.Empty(s.Komunikaty);
            }
        }

        [Fact]
        public void Przycisk_aktualizacji_w_opcjach_pokazuje_wynik_w_oknie_glownym()
        {
            // With SerwerZastepczy serving version 9.9.9, the update check in Opcje reports in the
            // main window's label, not in Opcje.
            using (var s = new Srodowisko())
            using (new SerwerZastepczy("9.9.9"))
            {
                ScreenCap okno = s.Otworz();
                using (Opcje opcje = OtworzOpcje())
                    Klik(opcje, "button_update_Click");
                var etykieta = (Label)Pole(okno, "label_update_info");
                Assert.True(etykieta.Visible);
                Assert.Equal("Dostępna jest nowa wersja programu", etykieta.Text);
            }
        }
    }
}
