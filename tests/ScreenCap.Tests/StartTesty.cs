/*
 * Checks a first start in an empty environment. The database is created, the default settings are
 * read, both global hotkeys are registered, the existing month folders are listed and the version
 * label is filled in. A second form tries to register the same keys, and the exceptions prove that
 * the main window already holds them. The test passes only if no message box or exception was
 * recorded.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using KlawiszGlobalnyCaly;
using KlawiszGlobalnyRegion;
using Xunit;
using static ScreenCap.Tests.Srodowisko;

namespace ScreenCap.Tests
{
    public class StartTesty
    {
        [Fact]
        public void Start_tworzy_baze_czyta_ustawienia_rejestruje_skroty_i_listuje_miesiace()
        {
            using (var s = new Srodowisko())
            {
                // Month folders are created before the window opens, so the list it builds at
                // start includes them.
                Directory.CreateDirectory(Path.Combine(s.Katalog, "Pictures", "Screenshot", "11-2026"));
                Directory.CreateDirectory(Path.Combine(s.Katalog, "Pictures", "Screenshot", "12-2026"));
                ScreenCap okno = s.Otworz();

                Assert.True(File.Exists(Path.Combine(s.AppData, "data.db")));
                // These defaults come from the fresh database built from the schema.
                Assert.Equal("F9", Pole(okno, "przycisk_caly"));
                Assert.Equal("F10", Pole(okno, "przycisk_region"));
                Assert.Equal("1", Pole(okno, "dzwiek"));
                using (var inne = new Form())
                {
                    // Registering F9 or F10 again from another form fails only because the main
                    // window already holds that key.
                    Assert.Throws<GlobalHotkeyException_caly>(() => new GlobalHotkey_caly(Modifiers_caly.NoMod, Keys.F9, inne, true));
                    Assert.Throws<GlobalHotkeyException>(() => new GlobalHotkey(Modifiers.NoMod, Keys.F10, inne, true));
                }
                var combo = (ComboBox)Pole(okno, "comboBox_data");
                // Sorted before comparing, so the order in which the folders are listed does not
                // matter.
                Assert.Equal(new[] { "11-2026", "12-2026" }, combo.Items.Cast<string>().OrderBy(m => m));
                Assert.Equal(typeof(ScreenCap).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, ((Label)Pole(okno, "label_v")).Text);
                Assert.Empty(s.Komunikaty);
            }
        }
    }
}
