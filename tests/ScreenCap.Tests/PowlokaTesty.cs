/*
 * Checks two shell-facing actions of the main window. Opening the folder of the selected picture
 * must issue an explorer command that selects that file. Copying the link must change the
 * clipboard only when the link box has text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static ScreenCap.Tests.Srodowisko;

namespace ScreenCap.Tests
{
    public class PowlokaTesty
    {
        [Fact]
        public void Otworz_folder_prosi_explorer_o_zaznaczenie_zdjecia()
        {
            using (var s = new Srodowisko())
            {
                string log = Path.Combine(s.Katalog, "powloka.log");
                // The command line is expected in the file named by ZASTEPNIKI_LOG, which the test
                // reads afterwards.
                Environment.SetEnvironmentVariable("ZASTEPNIKI_LOG", log);
                ZapiszObraz(Path.Combine(s.Miesiac, "a.jpg"), 20, 10);
                ScreenCap okno = s.Otworz();
                ((ListView)Pole(okno, "listView_screeny")).Items[0].Selected = true;

                Klik(okno, "otwórzFolderToolStripMenuItem_Click");
                // The log may appear after the click returns, so it is polled up to 100 times at
                // 50 ms, about 5 seconds.
                for (int i = 0; i < 100 && !File.Exists(log); i++)
                    System.Threading.Thread.Sleep(50);
                // Expected path: Zdjecia, then Screenshot\<current MM-yyyy>\a.jpg.
                string zdjecie = Pole(okno, "Zdjecia") + "Screenshot\\" + DateTime.Now.ToString("MM-yyyy") + "\\a.jpg";
                Assert.Equal(new[] { "explorer /e, /select, " + zdjecie }, File.ReadAllLines(log));
            }
        }

        [Fact]
        public void Kopiuj_wstawia_link_do_schowka_a_przy_pustym_polu_kopiuj_i_strzalka_nic_nie_robia()
        {
            using (var s = new Srodowisko())
            {
                ScreenCap okno = s.Otworz();
                var link = (TextBox)Pole(okno, "textBox_url");
                Clipboard.SetText("poprzedni");
                Klik(okno, "button_kopiuj_Click");
                Klik(okno, "button_link_Click");
                // With an empty link box, neither copy nor the arrow button changes the clipboard,
                // so the earlier text survives.
                Assert.Equal("poprzedni", Clipboard.GetText());

                link.Text = "http://127.0.0.1/a.jpg";
                Klik(okno, "button_kopiuj_Click");
                Assert.Equal("http://127.0.0.1/a.jpg", Clipboard.GetText());
                Assert.Empty(s.Komunikaty);
            }
        }
    }
}
