/*
 * Drives the main window's snipping flow and its resizable left panel. The snip test first cancels
 * with Escape and checks that the snipping flag is cleared, no overlay remains and nothing is
 * saved. It then starts again from the menu and drags a rectangle whose size the saved file must
 * match. The panel test checks the resize cursor, a 150-pixel widening and the lower width limit.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ScreenCap.Tests.Srodowisko;

namespace ScreenCap.Tests
{
    public class OknoTesty
    {
        [Fact]
        public void Wycinek_zapisuje_zaznaczony_obszar_a_Esc_go_anuluje()
        {
            using (var s = new Srodowisko())
            {
                ScreenCap okno = s.Otworz();

                Klik(okno, "button_wycinek_Click");
                Wywolaj(Wycinanie(), "OnKeyDown", new KeyEventArgs(Keys.Escape));
                Application.DoEvents();
                Assert.False((bool)Pole(okno, "_isSnipping"));
                Assert.Empty(Application.OpenForms.OfType<SnippingTool>());
                Assert.Empty(s.Zdjecia());

                Klik(okno, "wycinekToolStripMenuItem_Click");
                // Dragging from (100,100) to (400,300) selects 300 x 200 pixels.
                Przeciagnij(Wycinanie(), new Point(100, 100), new Point(400, 300));

                string plik = Assert.Single(s.Zdjecia());
                using (var obraz = Image.FromFile(plik))
                    Assert.Equal(new Size(300, 200), obraz.Size);
                Assert.True(okno.Visible);
                Assert.Single(((ListView)Pole(okno, "listView_screeny")).Items);
                Assert.Empty(s.Komunikaty);
            }
        }

        [Fact]
        public void Panel_lewy_poszerza_sie_przeciaganiem_krawedzi_ale_nie_zweza_ponizej_minimum()
        {
            using (var s = new Srodowisko())
            {
                ScreenCap okno = s.Otworz();
                var panel = (Control)Pole(okno, "sizeablePanel_lewy");
                var podglad = (Control)Pole(okno, "pictureBox_screen");
                int szerokosc = panel.Width, szerokosc_podgladu = podglad.Width;

                // x = Width - 1 lies inside the 5-pixel grab zone, so the cursor becomes the
                // horizontal resize arrow.
                Wywolaj(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, szerokosc - 1, 200, 0));
                Assert.Equal(Cursors.SizeWE, panel.Cursor);
                // The offset at the press is 1, so releasing at Width + 149 gives Width + 150.
                Przeciagnij(panel, new Point(szerokosc - 1, 200), new Point(szerokosc + 149, 200));
                Assert.Equal(szerokosc + 150, panel.Width);
                // The preview loses the same 150 pixels the panel gains.
                Assert.Equal(szerokosc_podgladu - 150, podglad.Width);

                Przeciagnij(panel, new Point(panel.Width - 1, 200), new Point(-500, 200));
                // Releasing at x = -500 would give a negative width, so the panel stops at its
                // minimum width, 230.
                Assert.Equal(230, panel.Width);
            }
        }
    }
}
