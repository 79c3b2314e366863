/*
 * Tests uploads and update checks against SerwerZastepczy on 127.0.0.1. An upload must show the
 * link, store it in screeny, copy it to the clipboard and be refused a second time. Captures with
 * automatic upload must show both link and preview. The update button must report a newer version,
 * the latest version, or an error once the server is gone. Clicking the new-version label must
 * back up the database and fetch the installer, and the next start must restore the backup.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;
using static ScreenCap.Tests.Srodowisko;

namespace ScreenCap.Tests
{
    public class SerwerTesty
    {
        private static string Link(ScreenCap okno)
        {
            return ((TextBox)Pole(okno, "textBox_url")).Text;
        }

        private static Label Aktualizacja(ScreenCap okno)
        {
            return (Label)Pole(okno, "label_update_info");
        }

        private static void Zaznacz(ScreenCap okno, int indeks)
        {
            ((ListView)Pole(okno, "listView_screeny")).Items[indeks].Selected = true;
            Application.DoEvents();
        }

        [Theory]
        [InlineData("0", "0", "YOUR_IMGUR_CLIENT_ID")]
        [InlineData("1", "klucz-z-opcji", "klucz-z-opcji")]
        public void Wrzuc_na_serwer_pokazuje_link_zapisuje_go_i_kopiuje_a_drugi_raz_odmawia(string serwer, string api, string identyfikator)
        {
            using (var s = new Srodowisko())
            using (var zastepnik = new SerwerZastepczy("1.0.0"))
            {
                s.Ustaw("serwer", serwer);
                s.Ustaw("api", api);
                s.Ustaw("kopiuj_schowek", "1");
                ZapiszObraz(Path.Combine(s.Miesiac, "a.jpg"), 30, 20);
                ScreenCap okno = s.Otworz();
                Assert.Equal(identyfikator, Pole(okno, "clientID"));

                Zaznacz(okno, 0);
                Klik(okno, "wrzućNaSerwerToolStripMenuItem_Click");
                string link = Link(okno);
                Assert.StartsWith("http://127.0.0.1:", link);
                // The bytes served at the link equal the local file, so the picture was uploaded
                // unchanged.
                Assert.Equal(File.ReadAllBytes(Path.Combine(s.Miesiac, "a.jpg")), new WebClient().DownloadData(link));
                Assert.Equal(link, s.Baza("SELECT url FROM screeny WHERE nazwa = @p0", "a.jpg"));
                Assert.Equal(link, Clipboard.GetText());

                // After the month handler runs and the item is selected again, the link is shown
                // from what was stored in screeny.
                Klik(okno, "comboBox_data_SelectedIndexChanged");
                Zaznacz(okno, 0);
                Assert.Equal(link, Link(okno));
                Klik(okno, "wrzućNaSerwerToolStripMenuItem_Click");
                // The repeat is refused with one message and sends nothing: the server still holds
                // a single file.
                Assert.StartsWith("Ten obrazek jest już wrzucony", Assert.Single(s.Komunikaty));
                Assert.Single(Directory.GetFiles(zastepnik.Zdjecia));
            }
        }

        [Fact]
        public void Zrzut_i_wycinek_z_automatycznym_wysylaniem_pokazuja_link_i_podglad()
        {
            using (var s = new Srodowisko())
            using (var zastepnik = new SerwerZastepczy("1.0.0"))
            {
                s.Ustaw("upload_zewnetrzny", "1");
                ScreenCap okno = s.Otworz();
                var podglad = (PictureBox)Pole(okno, "pictureBox_screen");

                Klik(okno, "button_zrzut_Click");
                CzekajNaWysylanie(okno);
                string link = Link(okno);
                Assert.StartsWith("http://127.0.0.1:", link);
                Assert.Equal(Screen.PrimaryScreen.Bounds.Size, podglad.Image.Size);

                // Waits a second so the snip is not stamped with the same second as the full
                // capture. Two rows and two files are expected at the end.
                System.Threading.Thread.Sleep(1000);
                Klik(okno, "button_wycinek_Click");
                Przeciagnij(Wycinanie(), new Point(10, 10), new Point(60, 40));
                CzekajNaWysylanie(okno);
                Assert.NotEqual(link, Link(okno));
                // Dragging from (10,10) to (60,40) gives a 50 x 30 preview.
                Assert.Equal(new Size(50, 30), podglad.Image.Size);

                Assert.Equal(2L, s.Baza("SELECT COUNT(*) FROM screeny"));
                Assert.Equal(2, Directory.GetFiles(zastepnik.Zdjecia).Length);
                Assert.Empty(s.Komunikaty);
            }
        }

        [Fact]
        public void Sprawdzenie_aktualizacji_pokazuje_nowa_wersje_najnowsza_albo_blad()
        {
            using (var s = new Srodowisko())
            {
                ScreenCap okno = s.Otworz();
                using (var zastepnik = new SerwerZastepczy("9.9.9"))
                {
                    Klik(okno, "button_update_Click");
                    Assert.True(Aktualizacja(okno).Visible);
                    Assert.Equal("Dostępna jest nowa wersja programu", Aktualizacja(okno).Text);

                    // Serving the window's own version makes the check report that no newer one
                    // exists.
                    File.WriteAllText(Path.Combine(zastepnik.Aktualizacje, "wersja.txt"), (string)Pole(okno, "wersja"));
                    Klik(okno, "button_update_Click");
                    Assert.Equal("Posiadasz najnowszą wersję programu", Aktualizacja(okno).Text);
                    var timer = (Timer)Pole(okno, "timer_aktualizacja");
                    Assert.True(timer.Enabled);
                    // The 'latest version' note is shown on a 5-second timer, and its tick hides
                    // the label.
                    Assert.Equal(5000, timer.Interval);
                    Klik(okno, "timer_aktualizacja_Tick");
                    Assert.False(Aktualizacja(okno).Visible);
                }
                Assert.Empty(s.Komunikaty);
                // With the server disposed, the check fails and records exactly one message.
                Klik(okno, "button_update_Click");
                Assert.Single(s.Komunikaty);
            }
        }

        [Fact]
        public void Klik_w_nowa_wersje_robi_kopie_bazy_pobiera_i_uruchamia_instalator_a_start_przywraca_kopie()
        {
            using (var s = new Srodowisko())
            using (var zastepnik = new SerwerZastepczy("9.9.9"))
            {
                // With aktualizacje = '1', the window checks on startup, so the label is already
                // set once it opens.
                s.Ustaw("aktualizacje", "1");
                ScreenCap okno = s.Otworz();
                Assert.Equal("Dostępna jest nowa wersja programu", Aktualizacja(okno).Text);

                Klik(okno, "label_update_info_Click");
                // The click saves the downloaded installer as Screen Cap.msi in AppData and copies
                // data.db to data_bak.db.
                Assert.Equal("instalator", File.ReadAllText(Path.Combine(s.AppData, "Screen Cap.msi")));
                Assert.True(File.Exists(Path.Combine(s.AppData, "data_bak.db")));
                // Pobrany instalator jest uruchamiany; tu (Mono, README) ta próba kończy się komunikatem błędu.
                Assert.Single(s.Komunikaty);
                // Changed after the backup was taken. After the restart the value is back to F9
                // and data_bak.db is gone, so the backup replaced data.db and was removed.
                s.Ustaw("przycisk_caly", "F7");
                s.Zamknij();

                s.Otworz();
                Assert.False(File.Exists(Path.Combine(s.AppData, "data_bak.db")));
                Assert.Equal("F9", Pole(s.Okno, "przycisk_caly"));
                Assert.Single(s.Komunikaty);
            }
        }
    }
}
