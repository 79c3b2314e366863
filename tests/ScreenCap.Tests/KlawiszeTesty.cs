/*
 * Tests the two global-hotkey wrappers, GlobalHotkey_caly and GlobalHotkey, side by side. A
 * combination held by one window cannot be taken by another until it is disposed. Unregistering or
 * disposing one that is not registered does nothing. The finalizer tolerates a hotkey Windows has
 * already released. Both HotkeyInfo types decode WM_HOTKEY messages. Each test uses its own
 * function keys, so registrations do not clash between tests.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using KlawiszGlobalnyCaly;
using KlawiszGlobalnyRegion;
using Xunit;

namespace ScreenCap.Tests
{
    public class KlawiszeTesty
    {
        [Fact]
        public void Zajety_klawisz_rzuca_wyjatek_a_zwolniony_mozna_zarejestrowac_znowu()
        {
            using (var okno1 = new Form())
            using (var okno2 = new Form())
            {
                var caly = new GlobalHotkey_caly(Modifiers_caly.Ctrl, Keys.F2, okno1, true);
                // Hotkeys are system-wide, so a second window asking for Ctrl+F2 is refused with
                // the wrapper's exception.
                Assert.Throws<GlobalHotkeyException_caly>(() => new GlobalHotkey_caly(Modifiers_caly.Ctrl, Keys.F2, okno2, true));
                caly.Dispose();
                // Once disposed, the combination is free again. This instance is disposed at once
                // so F2 is not left held.
                new GlobalHotkey_caly(Modifiers_caly.Ctrl, Keys.F2, okno2, true).Dispose();

                var region = new GlobalHotkey(Modifiers.Alt, Keys.F3, okno1, true);
                Assert.Throws<GlobalHotkeyException>(() => new GlobalHotkey(Modifiers.Alt, Keys.F3, okno2, true));
                region.Dispose();
                new GlobalHotkey(Modifiers.Alt, Keys.F3, okno2, true).Dispose();
            }
        }

        [Fact]
        public void Wyrejestrowanie_i_Dispose_niezarejestrowanego_nic_nie_robia()
        {
            using (var okno = new Form())
            {
                // Built without the trailing true used elsewhere. Unregister, then Dispose, must
                // not throw; the region wrapper is also disposed twice.
                var caly = new GlobalHotkey_caly(Modifiers_caly.NoMod, Keys.F4, okno);
                caly.Unregister_caly();
                caly.Dispose();
                var region = new GlobalHotkey(Modifiers.NoMod, Keys.F4, okno);
                region.Unregister();
                region.Dispose();
                region.Dispose();
            }
        }

        /// <summary>
        /// Win32 call used to release the hotkeys directly, bypassing the wrappers.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        [Fact]
        public void Finalizator_nie_rzuca_gdy_skrot_jest_juz_zwolniony()
        {
            using (var okno = new Form())
            {
                var caly = new GlobalHotkey_caly(Modifiers_caly.NoMod, Keys.F6, okno, true);
                var region = new GlobalHotkey(Modifiers.NoMod, Keys.F7, okno, true);
                // Jak po zniszczeniu okna: skróty są już zwolnione, więc wyrejestrowanie w finalizatorze się nie udaje.
                Assert.True(UnregisterHotKey(okno.Handle, caly.Id_caly));
                Assert.True(UnregisterHotKey(okno.Handle, region.Id));
                foreach (object skrot in new object[] { caly, region })
                {
                    // SuppressFinalize keeps the garbage collector from running the finalizer
                    // again later. It therefore runs only in the reflective call below, where any
                    // exception fails this test.
                    GC.SuppressFinalize(skrot);
                    skrot.GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(skrot, null);
                }
            }
        }

        [Fact]
        public void HotkeyInfo_odczytuje_klawisz_i_modyfikatory_z_WM_HOTKEY()
        {
            // Ctrl+Shift+F2: klawisz w starszym słowie lParam, modyfikatory w młodszym.
            Message m = Message.Create(IntPtr.Zero, 0x0312, IntPtr.Zero, (IntPtr)0x00710006);
            Assert.Equal(Keys.F2, HotkeyInfo_caly.GetFromMessage(m).Key_caly);
            Assert.Equal(Modifiers_caly.Ctrl | Modifiers_caly.Shift, HotkeyInfo_caly.GetFromMessage(m).Modifiers_caly);
            Assert.Equal(Keys.F2, HotkeyInfo.GetFromMessage(m).Key);
            Assert.Equal(Modifiers.Ctrl | Modifiers.Shift, HotkeyInfo.GetFromMessage(m).Modifiers);

            // 0x0100 is WM_KEYDOWN. Any other message yields null, even with the same lParam.
            Message inny = Message.Create(IntPtr.Zero, 0x0100, IntPtr.Zero, (IntPtr)0x00710006);
            Assert.Null(HotkeyInfo_caly.GetFromMessage(inny));
            Assert.Null(HotkeyInfo.GetFromMessage(inny));
        }
    }
}
