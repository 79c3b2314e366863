/*
 * Exercises the main window's gallery: a full-screen capture saved and listed, browsing one
 * month's pictures with their stored links, and deleting after confirmation. Each test opens the
 * window through Srodowisko and reads private controls with Pole. It then checks files on disk,
 * list entries and the messages recorded in s.Komunikaty.
 */
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ScreenCap.Tests.Srodowisko;

namespace ScreenCap.Tests
{
    public class GaleriaTesty
    {
        private static string[] Pozycje(ScreenCap okno)
        {
            // Sorted, so assertions do not depend on the order the ListView keeps its items in.
            return ((ListView)Pole(okno, "listView_screeny")).Items.Cast<ListViewItem>().Select(p => p.Text).OrderBy(p => p).ToArray();
        }

        private static void Zaznacz(ScreenCap okno, string nazwa)
        {
            ((ListView)Pole(okno, "listView_screeny")).Items.Cast<ListViewItem>().Single(p => p.Text == nazwa).Selected = true;
            // Processes pending window messages so the selection's effects on the preview and link
            // box are in place before the test reads them.
            Application.DoEvents();
        }

        [Fact]
        public void Zrzut_zapisuje_caly_ekran_w_folderze_miesiaca_i_pokazuje_go_na_liscie()
        {
            using (var s = new Srodowisko())
            {
                ScreenCap okno = s.Otworz();
                Klik(okno, "button_zrzut_Click");

                string plik = Assert.Single(s.Zdjecia());
                // The name is a dotted date with a four-digit year, an underscore, a dashed time,
                // then .jpg.
                Assert.Matches(@"^\d\d\.\d\d\.\d{4}_\d\d-\d\d-\d\d\.jpg$", Path.GetFileName(plik));
                using (var obraz = Image.FromFile(plik))
                    Assert.Equal(Screen.PrimaryScreen.Bounds.Size, obraz.Size);
                Assert.Equal(new[] { Path.GetFileName(plik) }, Pozycje(okno));
                Assert.Empty(s.Komunikaty);
            }
        }

        [Fact]
        public void Miesiac_z_listy_pokazuje_swoje_zdjecia_a_zaznaczone_z_zapisanym_linkiem()
        {
            using (var s = new Srodowisko())
            {
                // Pictures live under Pictures/Screenshot/<MM-yyyy>. c.jpg sits in another month
                // and must not be listed for 10-2026.
                string folder = Path.Combine(s.Katalog, "Pictures", "Screenshot");
                ZapiszObraz(Path.Combine(folder, "10-2026", "a.jpg"), 40, 30);
                ZapiszObraz(Path.Combine(folder, "10-2026", "b.jpg"), 20, 10);
                ZapiszObraz(Path.Combine(folder, "11-2026", "c.jpg"), 20, 10);
                ScreenCap okno = s.Otworz();
                using (var polaczenie = new SQLiteConnection("Data Source=" + Path.Combine(s.AppData, "data.db")))
                {
                    polaczenie.Open();
                    // The link row is inserted after the window opened, which shows the URL is
                    // read from data.db when an item is selected.
                    new SQLiteCommand("INSERT INTO screeny(nazwa,url) VALUES ('a.jpg','http://adres/a.jpg')", polaczenie).ExecuteNonQuery();
                }

                ((ComboBox)Pole(okno, "comboBox_data")).SelectedItem = "10-2026";
                Application.DoEvents();
                Assert.Equal(new[] { "a.jpg", "b.jpg" }, Pozycje(okno));

                Zaznacz(okno, "a.jpg");
                Image poprzedni = ((PictureBox)Pole(okno, "pictureBox_screen")).Image;
                // The preview is loaded at the file's own size: 40 x 30 for a.jpg.
                Assert.Equal(new Size(40, 30), poprzedni.Size);
                Assert.Equal("http://adres/a.jpg", ((TextBox)Pole(okno, "textBox_url")).Text);
                Zaznacz(okno, "b.jpg");
                Assert.Equal(new Size(20, 10), ((PictureBox)Pole(okno, "pictureBox_screen")).Image.Size);
                // Poprzedni podgląd jest zwolniony (nie trzyma już pliku a.jpg).
                Assert.Throws<System.ArgumentException>(() => poprzedni.Size);
                // b.jpg has no row in screeny, so the link box is cleared rather than keeping
                // a.jpg's link.
                Assert.Equal("", ((TextBox)Pole(okno, "textBox_url")).Text);
                Assert.Empty(s.Komunikaty);
            }
        }

        [Fact]
        public void Usun_po_potwierdzeniu_kasuje_plik_i_pozycje_a_bez_niego_nic()
        {
            using (var s = new Srodowisko())
            {
                ZapiszObraz(Path.Combine(s.Miesiac, "a.jpg"), 20, 10);
                ZapiszObraz(Path.Combine(s.Miesiac, "b.jpg"), 20, 10);
                ScreenCap okno = s.Otworz();
                Zaznacz(okno, "a.jpg");

                // With No, the file and entry stay, but the question is still asked. That is why
                // two questions are counted at the end.
                s.Odpowiedz = DialogResult.No;
                Klik(okno, "usuńToolStripMenuItem_Click");
                Assert.Equal(2, s.Zdjecia().Length);
                Assert.Equal(new[] { "a.jpg", "b.jpg" }, Pozycje(okno));

                s.Odpowiedz = DialogResult.Yes;
                Klik(okno, "usuńToolStripMenuItem_Click");
                Assert.Equal(new[] { "b.jpg" }, s.Zdjecia().Select(Path.GetFileName));
                Assert.Equal(new[] { "b.jpg" }, Pozycje(okno));
                Assert.Equal(2, s.Komunikaty.Count(k => k == "Czy na pewno chcesz usunąć to zdjęcie?"));
            }
        }
    }
}
